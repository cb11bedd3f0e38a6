/*
 * Data source capability returning RawValue records for a start-to-end period.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanQueryRawData : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<RawValue> QueryRawData(DateTime periodStart, DateTime periodEnd);
    }
}
