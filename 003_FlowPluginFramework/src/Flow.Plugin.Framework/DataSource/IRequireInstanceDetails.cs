/*
 * Data source capability through which the host passes instance details as a single string.
 */
namespace Flow.Plugin.DataSource
{
    public interface IRequireInstanceDetails : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        void SetInstanceDetails(string instanceDetails);
    }
}
