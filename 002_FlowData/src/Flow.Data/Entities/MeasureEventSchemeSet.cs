/*
 * Ties a measure time scheme refresh to an event scheme set, with a timestamp, an optional
 * backfill time, a template key and a Locks string.
 */
namespace Flow.Data
{
    public class MeasureEventSchemeSet
    {
        public int MeasureEventSchemeSetID { get; set; }
        public int MeasureTimeSchemeRefreshID { get; set; }
        public int EventSchemeSetID { get; set; }
        public DateTime DateTime { get; set; }
        public DateTime? Backfill { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        public virtual EventSchemeSet EventSchemeSet { get; set; } = null!;
        public virtual MeasureTimeSchemeRefresh MeasureTimeSchemeRefresh { get; set; } = null!;
    }
}
