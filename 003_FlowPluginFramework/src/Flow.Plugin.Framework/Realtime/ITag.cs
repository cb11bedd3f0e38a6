/*
 * A namespace object that also carries a settable Reference string; Subscribe and Unsubscribe take
 * tags of this type.
 */
namespace Flow.Plugin.Realtime
{
    public interface ITag : INamespaceObject
    {
        string Reference { get; set; }
    }
}
