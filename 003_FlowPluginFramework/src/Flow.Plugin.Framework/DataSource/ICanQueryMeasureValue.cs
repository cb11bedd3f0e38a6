/*
 * Data source capability returning one MeasureValue for a period given by start and end.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanQueryMeasureValue : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        MeasureValue QueryMeasureValue(DateTime periodStart, DateTime periodEnd);
    }
}
