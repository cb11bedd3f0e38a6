/*
 * One versioned value of a measure event period at a timestamp, with quality, version type, a
 * preferred flag and an optional user, plus its comments, exceptions and their archive
 * collections.
 */
namespace Flow.Data
{
    public class MeasureEventPeriodValue
    {
        public long MeasureEventPeriodValueID { get; set; }
        public long MeasureEventPeriodID { get; set; }
        public DateTime DateTime { get; set; }
        /// <summary>
        /// Nullable double, so a row can exist with no value.
        /// </summary>
        public double? Value { get; set; }
        public int Quality { get; set; }
        public int Version { get; set; }
        public VersionType VersionTypeID { get; set; }
        /// <summary>
        /// Stored per row alongside Version and VersionTypeID; nothing in this class ties these to
        /// a single row per time.
        /// </summary>
        public bool Preferred { get; set; }
        /// <summary>
        /// Nullable, so the Username reference may be unset.
        /// </summary>
        public int? UsernameID { get; set; }

        public virtual MeasureEventPeriod MeasureEventPeriod { get; set; } = null!;
        public virtual Username? Username { get; set; }
        public virtual ICollection<MeasureEventPeriodValueCommentArchive> MeasureEventPeriodValueCommentArchives { get; set; } = new List<MeasureEventPeriodValueCommentArchive>();
        public virtual ICollection<MeasureEventPeriodValueComment> MeasureEventPeriodValueComments { get; set; } = new List<MeasureEventPeriodValueComment>();
        public virtual ICollection<MeasureEventPeriodValueExceptionArchive> MeasureEventPeriodValueExceptionArchives { get; set; } = new List<MeasureEventPeriodValueExceptionArchive>();
        public virtual ICollection<MeasureEventPeriodValueException> MeasureEventPeriodValueExceptions { get; set; } = new List<MeasureEventPeriodValueException>();
    }
}
