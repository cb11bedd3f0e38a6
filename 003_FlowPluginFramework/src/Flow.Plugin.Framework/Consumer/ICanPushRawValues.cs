/*
 * Consumer capability that takes raw values as a JObject, alongside two host-settable integer
 * settings read by the implementation.
 */
using Newtonsoft.Json.Linq;

namespace Flow.Plugin.Consumer
{
    public interface ICanPushRawValues : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        int RefeshOffset { get; set; }

        int PointsPerPacket { get; set; }

        void PushRawValues(JObject job);
    }
}
