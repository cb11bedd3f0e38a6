/*
 * Consumer capability that takes measure limits as a single untyped JObject.
 */
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Consumer
{
    public interface ICanPushMeasureLimits : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void PushMeasureLimits(JObject job);
    }
}
