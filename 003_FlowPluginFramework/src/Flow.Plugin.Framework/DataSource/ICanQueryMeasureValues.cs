/*
 * Extends the single-period measure query with a preparation call taking range, resolution and
 * timeout; nothing in the interface forces the two calls into any order.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanQueryMeasureValues : ICanQueryMeasureValue, IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        void PreQueryMeasureValues(DateTime periodStart, DateTime periodEnd, double resolution, int timeout);
    }
}
