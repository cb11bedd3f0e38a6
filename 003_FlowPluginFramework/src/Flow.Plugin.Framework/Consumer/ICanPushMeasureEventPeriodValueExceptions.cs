/*
 * Consumer capability that takes measure event period value exceptions as one untyped JObject.
 */
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Consumer
{
    public interface ICanPushMeasureEventPeriodValueExceptions : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void PushMeasureEventPeriodValueExceptions(JObject job);
    }
}
