/*
 * Attaches a transform to one Measure, optionally tied to a template by TemplateID, and owns the
 * TagTransformProperty rows that hold its settings, starting from an empty list.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class TagTransform
{
    public int TagTransformID { get; set; }

    public int MeasureID { get; set; }

    public int? TemplateID { get; set; }

    public virtual Measure Measure { get; set; } = null!;

    public virtual ICollection<TagTransformProperty> TagTransformProperties { get; set; } = new List<TagTransformProperty>();
}
