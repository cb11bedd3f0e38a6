/*
 * Assigns a measure to an event scheme, with an active flag, a timestamp and an optional backfill
 * time, and owns attribute and tag-transform rows.
 */
namespace Flow.Data
{
    public class MeasureEventScheme
    {
        public int MeasureEventSchemeID { get; set; }
        public int MeasureID { get; set; }
        public int EventSchemeID { get; set; }
        public bool Active { get; set; }
        public DateTime DateTime { get; set; }
        /// <summary>
        /// Nullable, unlike DateTime above.
        /// </summary>
        public DateTime? Backfill { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        public virtual EventScheme EventScheme { get; set; } = null!;
        public virtual Measure Measure { get; set; } = null!;
        /// <summary>
        /// Attributes selected for this measure and scheme pairing; each row points at an
        /// EventAttribute.
        /// </summary>
        public virtual ICollection<MeasureEventSchemeAttribute> MeasureEventSchemeAttributes { get; set; } = new List<MeasureEventSchemeAttribute>();
        public virtual ICollection<TagTransformMeasureEventScheme> TagTransformMeasureEventSchemes { get; set; } = new List<TagTransformMeasureEventScheme>();
    }
}
