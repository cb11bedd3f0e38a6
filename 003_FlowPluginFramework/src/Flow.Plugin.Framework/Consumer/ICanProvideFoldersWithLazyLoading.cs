/*
 * Consumer capability for browsing a namespace piece by piece rather than in one GetFolders call.
 * Children are fetched per parent Folder, a search steps to a further match, and an Item can yield
 * its own plugin instance. The interface itself enforces no order among the connect, select and
 * fetch calls.
 */
namespace Flow.Plugin.Consumer
{
    public interface ICanProvideFoldersWithLazyLoading : IConsumerPlugin, Flow.Plugin.Integration.IIntegration
    {
        void ConnectNamespace();

        void DisconnectNamespace();

        void SetSelectedNamespaceObject(INamespaceObject namespaceObject);

        void SetRetrievedNamespaceObjects(IEnumerable<INamespaceObject> namespaceObjects);

        IEnumerable<INamespaceObject> GetChildren(Folder parent);

        IConsumerPlugin GetItemPluginInstance(Item item);

        /// <summary>
        /// Takes no starting object, unlike the Realtime counterpart, so any position to continue
        /// from is left to implementation state.
        /// </summary>
        INamespaceObject FindNext(string searchExpression);
    }
}
