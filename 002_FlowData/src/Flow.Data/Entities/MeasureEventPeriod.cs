/*
 * Ties a measure to one event period, carries two pending flags, and owns its values, its archived
 * values and its links to value exceptions.
 */
namespace Flow.Data
{
    public class MeasureEventPeriod
    {
        /// <summary>
        /// Long key, as is EventPeriodID, while MeasureID is an int.
        /// </summary>
        public long MeasureEventPeriodID { get; set; }
        public int MeasureID { get; set; }
        public long EventPeriodID { get; set; }
        public bool Pending { get; set; }
        public bool QueuePending { get; set; }

        public virtual EventPeriod EventPeriod { get; set; } = null!;
        public virtual Measure Measure { get; set; } = null!;
        /// <summary>
        /// Join rows to MeasureEventPeriodValueException; each collection starts empty.
        /// </summary>
        public virtual ICollection<MeasureEventPeriodMeasureValueException> MeasureEventPeriodMeasureValueExceptions { get; set; } = new List<MeasureEventPeriodMeasureValueException>();
        public virtual ICollection<MeasureEventPeriodValueArchive> MeasureEventPeriodValueArchives { get; set; } = new List<MeasureEventPeriodValueArchive>();
        public virtual ICollection<MeasureEventPeriodValue> MeasureEventPeriodValues { get; set; } = new List<MeasureEventPeriodValue>();
    }
}
