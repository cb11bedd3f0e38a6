/*
 * Consumer capability receiving measure event period values packed into one Json.NET JObject.
 */
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Consumer
{
    public interface ICanPushMeasureEventPeriodValues : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void PushMeasureEventPeriodValues(JObject job);
    }
}
