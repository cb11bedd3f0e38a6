/*
 * Holds a settable tag list and a separate ApplyTagConfig call, so Tags can be assigned before
 * they are applied.
 */
namespace Flow.Plugin.Realtime
{
    public interface IHaveTagConfig : IRealtime, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<Tag> Tags { get; set; }

        void ApplyTagConfig();
    }
}
