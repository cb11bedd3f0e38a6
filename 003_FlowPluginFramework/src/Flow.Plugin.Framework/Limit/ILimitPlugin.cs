/*
 * Limit evaluation contract: a time zone setter, Evaluate classifying one value with its quality
 * over a period as a LimitException, and GetLimitValues returning limit values for a period from
 * the input sources.
 */
namespace Flow.Plugin.Limit
{
    public interface ILimitPlugin
    {
        void SetTimeZoneInfo(TimeZoneInfo TimeZoneInfo);

        /// <summary>
        /// Value is double?, so a period with no value can still be passed for evaluation.
        /// </summary>
        LimitException Evaluate(DateTime PeriodStart, DateTime PeriodEnd, double? Value, int Quality, IEnumerable<InputSource> InputSources);

        IEnumerable<LimitValue> GetLimitValues(DateTime PeriodStart, DateTime PeriodEnd, IEnumerable<InputSource> InputSources);
    }
}
