/*
 * An empty marker interface that declares no members.
 */
namespace Flow.Plugin
{
    public interface INamespaceObject
    {
    }
}
