/*
 * Realtime capability adding and removing tags, given as ITag sequences, from a subscription set.
 */
namespace Flow.Plugin.Realtime
{
    public interface ICanSubscribe : IRealtime, Flow.Plugin.Integration.IIntegration
    {
        void Subscribe(IEnumerable<ITag> tags);

        void Unsubscribe(IEnumerable<ITag> tags);
    }
}
