/*
 * Consumer capability receiving measure event period value comments as a single JObject from
 * Json.NET.
 */
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Consumer
{
    public interface ICanPushMeasureEventPeriodValueComments : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void PushMeasureEventPeriodValueComments(JObject job);
    }
}
