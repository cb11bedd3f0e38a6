/*
 * Selects one event attribute for a measure event scheme row and owns the tag-transform rows for
 * that pairing.
 */
namespace Flow.Data
{
    public class MeasureEventSchemeAttribute
    {
        public int MeasureEventSchemeAttributeID { get; set; }
        public int MeasureEventSchemeID { get; set; }
        public int EventAttributeID { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        public virtual EventAttribute EventAttribute { get; set; } = null!;
        public virtual MeasureEventScheme MeasureEventScheme { get; set; } = null!;
        /// <summary>
        /// Starts empty; rows here reference this attribute link by its key.
        /// </summary>
        public virtual ICollection<TagTransformMeasureEventSchemeAttribute> TagTransformMeasureEventSchemeAttributes { get; set; } = new List<TagTransformMeasureEventSchemeAttribute>();
    }
}
