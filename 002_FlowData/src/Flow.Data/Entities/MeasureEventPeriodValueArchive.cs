/*
 * Same fields as MeasureEventPeriodValue plus its own key, with MeasureEventPeriodValueID held as
 * a plain long and no reference to that value row.
 */
namespace Flow.Data
{
    public class MeasureEventPeriodValueArchive
    {
        /// <summary>
        /// Own long key, separate from MeasureEventPeriodValueID.
        /// </summary>
        public long MeasureEventPeriodValueArchiveID { get; set; }
        public long MeasureEventPeriodValueID { get; set; }
        public long MeasureEventPeriodID { get; set; }
        public DateTime DateTime { get; set; }
        public double? Value { get; set; }
        public int Quality { get; set; }
        public int Version { get; set; }
        public VersionType VersionTypeID { get; set; }
        public bool Preferred { get; set; }
        public int? UsernameID { get; set; }

        public virtual MeasureEventPeriod MeasureEventPeriod { get; set; } = null!;
        public virtual Username? Username { get; set; }
    }
}
