/*
 * Same limit and flag fields as MeasureEventPeriodValueException, with its own key and the
 * original's key as a plain long; it has no attribute value, time or join rows.
 */
namespace Flow.Data
{
    public class MeasureEventPeriodValueExceptionArchive
    {
        public long MeasureEventPeriodValueExceptionArchiveID { get; set; }
        public long MeasureEventPeriodValueExceptionID { get; set; }
        public long MeasureEventPeriodValueID { get; set; }
        public int MeasureLimitValueID { get; set; }
        public bool Low { get; set; }
        public bool High { get; set; }
        public bool Pending { get; set; }
        public bool QueuePending { get; set; }

        public virtual MeasureEventPeriodValue MeasureEventPeriodValue { get; set; } = null!;
        public virtual MeasureLimitValue MeasureLimitValue { get; set; } = null!;
    }
}
