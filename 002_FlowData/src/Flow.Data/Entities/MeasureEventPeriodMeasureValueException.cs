/*
 * Join row for the many-to-many link between measure event periods and value exceptions, both of
 * which list these rows.
 */
namespace Flow.Data
{
    public class MeasureEventPeriodMeasureValueException
    {
        public long MeasureEventPeriodMeasureValueExceptionID { get; set; }
        public long MeasureEventPeriodID { get; set; }
        public long MeasureEventPeriodValueExceptionID { get; set; }

        public virtual MeasureEventPeriod MeasureEventPeriod { get; set; } = null!;
        public virtual MeasureEventPeriodValueException MeasureEventPeriodValueException { get; set; } = null!;
    }
}
