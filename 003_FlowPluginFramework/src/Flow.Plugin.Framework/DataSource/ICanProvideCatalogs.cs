/*
 * Data source capability returning a sequence of Catalog objects.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanProvideCatalogs : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<Catalog> GetCatalogs();
    }
}
