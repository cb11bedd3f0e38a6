/*
 * Joins a measure to an optional connection with a priority and owns property, refresh and trigger
 * rows; Tag is a second Measure reference keyed by TagID.
 */
namespace Flow.Data
{
    public class MeasureConnection
    {
        public int MeasureConnectionID { get; set; }
        public int MeasureID { get; set; }
        /// <summary>
        /// Nullable key, so the row can exist without a connection.
        /// </summary>
        public int? ConnectionID { get; set; }
        public int Priority { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }
        public int? TagID { get; set; }

        public virtual Connection? Connection { get; set; }
        public virtual Measure Measure { get; set; } = null!;
        /// <summary>
        /// Second reference to Measure, keyed by TagID rather than MeasureID.
        /// </summary>
        public virtual Measure? Tag { get; set; }
        public virtual ICollection<MeasureConnectionProperty> MeasureConnectionProperties { get; set; } = new List<MeasureConnectionProperty>();
        public virtual ICollection<MeasureTimeSchemeRefresh> MeasureTimeSchemeRefreshes { get; set; } = new List<MeasureTimeSchemeRefresh>();
        public virtual ICollection<MeasureTimeSchemeTrigger> MeasureTimeSchemeTriggers { get; set; } = new List<MeasureTimeSchemeTrigger>();
    }
}
