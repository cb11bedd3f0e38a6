/*
 * Realtime capability returning RawValue records for a start-to-end period.
 */
namespace Flow.Plugin.Realtime
{
    public interface ICanQueryRawData : IRealtime, Flow.Plugin.Integration.IIntegration
    {
        IEnumerable<RawValue> QueryRawData(DateTime periodStart, DateTime periodEnd);
    }
}
