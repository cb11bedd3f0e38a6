/*
 * Consumer capability that takes measure value exceptions packed into a single untyped JObject.
 */
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Consumer
{
    public interface ICanPushMeasureValueExceptions : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void PushMeasureValueExceptions(JObject job);
    }
}
