/*
 * Data source capability for browsing a namespace one level at a time. It mirrors the consumer
 * version but has no SetRetrievedNamespaceObjects, and GetItemPluginInstance returns an
 * IDataSourcePlugin instead.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanProvideFoldersWithLazyLoading : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        void ConnectNamespace();

        void DisconnectNamespace();

        void SetSelectedNamespaceObject(INamespaceObject namespaceObject);

        IEnumerable<INamespaceObject> GetChildren(Folder parent);

        IDataSourcePlugin GetItemPluginInstance(Item item);

        /// <summary>
        /// Takes only an expression, so where a search continues from is held by the
        /// implementation.
        /// </summary>
        INamespaceObject FindNext(string searchExpression);
    }
}
