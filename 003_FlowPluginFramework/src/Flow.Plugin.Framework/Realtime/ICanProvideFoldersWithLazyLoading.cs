/*
 * Realtime capability for browsing level by level; FindNext takes the object to search from, so
 * the search position is the caller's to track rather than the plugin's.
 */
namespace Flow.Plugin.Realtime
{
    public interface ICanProvideFoldersWithLazyLoading : IRealtime, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<INamespaceObject> GetChildren(Folder parent);

        INamespaceObject FindNext(INamespaceObject objectToSearchFrom, string searchExpression);
    }
}
