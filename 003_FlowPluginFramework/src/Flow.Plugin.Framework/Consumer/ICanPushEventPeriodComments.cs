/*
 * Consumer capability that takes event period comments as a single untyped JObject.
 */
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Consumer
{
    public interface ICanPushEventPeriodComments : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void PushEventPeriodComments(JObject job);
    }
}
