/*
 * Data source capability returning a sequence of RawValue records between a start and an end time.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanQueryFilterData : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<RawValue> QueryFilterData(DateTime periodStart, DateTime periodEnd);
    }
}
