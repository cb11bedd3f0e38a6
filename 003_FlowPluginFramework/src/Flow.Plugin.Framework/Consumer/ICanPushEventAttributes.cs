/*
 * Consumer capability receiving event attribute data as one Json.NET JObject, whose shape the
 * interface leaves open.
 */
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Consumer
{
    public interface ICanPushEventAttributes : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void PushEventAttributes(JObject job);
    }
}
