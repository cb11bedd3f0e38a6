/*
 * Data source capability answering enumeration queries at a timestamp; the ordinal is int?, so
 * null is an accepted argument whose meaning each implementation decides.
 */
namespace Flow.Plugin.DataSource
{
    public interface ICanQueryEnumeration : IDataSourcePlugin, Flow.Plugin.Integration.IIntegration
    {
        string QueryOrdinalValue(DateTime timeStamp, int? ordinal);

        Enumeration QueryEnumeration(DateTime timeStamp, int? ordinal);
    }
}
