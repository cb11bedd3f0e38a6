/*
 * Data source capability returning a Triggers result for a period.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanQueryTriggers : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        Triggers QueryTriggers(DateTime periodStart, DateTime periodEnd);
    }
}
