/*
 * One value row of a measure limit instance, optionally keyed to an event attribute segment or an
 * enumeration ordinal, and referenced by value exceptions and their archives for both event-period
 * and plain measure values.
 */
namespace Flow.Data
{
    public class MeasureLimitValue
    {
        public int MeasureLimitValueID { get; set; }
        public int MeasureLimitInstanceID { get; set; }
        /// <summary>
        /// Both keys are nullable, and nothing here stops both or neither from being set.
        /// </summary>
        public int? EventAttributeSegmentID { get; set; }
        public int? EnumerationOrdinalID { get; set; }

        public virtual EnumerationOrdinal? EnumerationOrdinal { get; set; }
        public virtual EventAttributeSegment? EventAttributeSegment { get; set; }
        public virtual MeasureLimitInstance MeasureLimitInstance { get; set; } = null!;
        public virtual ICollection<MeasureEventPeriodValueExceptionArchive> MeasureEventPeriodValueExceptionArchives { get; set; } = new List<MeasureEventPeriodValueExceptionArchive>();
        public virtual ICollection<MeasureEventPeriodValueException> MeasureEventPeriodValueExceptions { get; set; } = new List<MeasureEventPeriodValueException>();
        /// <summary>
        /// Owned property rows for this limit value; every collection starts empty.
        /// </summary>
        public virtual ICollection<MeasureLimitValueProperty> MeasureLimitValueProperties { get; set; } = new List<MeasureLimitValueProperty>();
        public virtual ICollection<MeasureValueExceptionArchive> MeasureValueExceptionArchives { get; set; } = new List<MeasureValueExceptionArchive>();
        public virtual ICollection<MeasureValueException> MeasureValueExceptions { get; set; } = new List<MeasureValueException>();
    }
}
