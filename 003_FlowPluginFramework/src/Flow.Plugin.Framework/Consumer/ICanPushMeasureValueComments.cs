/*
 * Consumer capability receiving measure value comments as one Json.NET JObject, structure left
 * open.
 */
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Consumer
{
    public interface ICanPushMeasureValueComments : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void PushMeasureValueComments(JObject job);
    }
}
