/*
 * Data source capability returning its whole folder set at once.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanProvideFolders : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<Folder> GetFolders();
    }
}
