/*
 * Data source capability that builds a display string from a name, a connection type and a measure
 * value.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanProvideFriendlyDetails : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        string GetFriendlyDetails(string name, string connectionType, string measureValue);
    }
}
