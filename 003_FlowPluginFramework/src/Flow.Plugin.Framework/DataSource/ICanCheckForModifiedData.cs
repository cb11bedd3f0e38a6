/*
 * Data source counterpart of the consumer capability returning a sequence of timestamps for a
 * since moment.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanCheckForModifiedData : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<DateTime> CheckForModifiedData(DateTime since);
    }
}
