/*
 * Links a measure event period value to one measure limit value, with Low and High flags, two
 * pending flags, an optional attribute value and an optional time.
 */
namespace Flow.Data
{
    public class MeasureEventPeriodValueException
    {
        public long MeasureEventPeriodValueExceptionID { get; set; }
        public long MeasureEventPeriodValueID { get; set; }
        public int MeasureLimitValueID { get; set; }
        public bool Low { get; set; }
        public bool High { get; set; }
        public bool Pending { get; set; }
        public bool QueuePending { get; set; }
        public long? AttributeValueID { get; set; }
        /// <summary>
        /// Nullable, so an exception row may carry no time.
        /// </summary>
        public DateTime? DateTime { get; set; }

        public virtual AttributeValue? AttributeValue { get; set; }
        public virtual MeasureEventPeriodValue MeasureEventPeriodValue { get; set; } = null!;
        public virtual MeasureLimitValue MeasureLimitValue { get; set; } = null!;
        /// <summary>
        /// Join rows back to measure event periods; starts empty.
        /// </summary>
        public virtual ICollection<MeasureEventPeriodMeasureValueException> MeasureEventPeriodMeasureValueExceptions { get; set; } = new List<MeasureEventPeriodMeasureValueException>();
    }
}
