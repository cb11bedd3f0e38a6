/*
 * Consumer capability receiving event schemes packed into one Json.NET JObject.
 */
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Consumer
{
    public interface ICanPushEventSchemes : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void PushEventSchemes(JObject job);
    }
}
