/*
 * Consumer capability receiving measure values as one Json.NET JObject.
 */
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Consumer
{
    public interface ICanPushMeasureValues : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void PushMeasureValues(JObject job);
    }
}
