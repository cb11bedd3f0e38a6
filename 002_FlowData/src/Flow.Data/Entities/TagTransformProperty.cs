/*
 * Holds one property setting of a TagTransform, keyed by PropertyID, with an optional string
 * Value, an optional TemplateID and a Lock flag. Its eight collections each hold link rows that
 * point back to this property and tie it to an event scheme, event attribute, measure, measure
 * event scheme, measure event scheme attribute, measure limit, measure time scheme or time scheme.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class TagTransformProperty
{
    public int TagTransformPropertyID { get; set; }

    public int TagTransformID { get; set; }

    public int PropertyID { get; set; }

    /// <summary>
    /// Value is a nullable string, so a property row can exist with no value set.
    /// </summary>
    public string? Value { get; set; }

    public int? TemplateID { get; set; }

    public bool Lock { get; set; }

    public virtual Property Property { get; set; } = null!;

    public virtual TagTransform TagTransform { get; set; } = null!;

    /// <summary>
    /// Every collection below starts as an empty list, so a new instance can be filled without null
    /// checks.
    /// </summary>
    public virtual ICollection<TagTransformEventSchemeEventAttribute> TagTransformEventSchemeEventAttributes { get; set; } = new List<TagTransformEventSchemeEventAttribute>();

    public virtual ICollection<TagTransformEventScheme> TagTransformEventSchemes { get; set; } = new List<TagTransformEventScheme>();

    public virtual ICollection<TagTransformMeasureEventSchemeAttribute> TagTransformMeasureEventSchemeAttributes { get; set; } = new List<TagTransformMeasureEventSchemeAttribute>();

    public virtual ICollection<TagTransformMeasureEventScheme> TagTransformMeasureEventSchemes { get; set; } = new List<TagTransformMeasureEventScheme>();

    public virtual ICollection<TagTransformMeasureLimit> TagTransformMeasureLimits { get; set; } = new List<TagTransformMeasureLimit>();

    public virtual ICollection<TagTransformMeasureTimeScheme> TagTransformMeasureTimeSchemes { get; set; } = new List<TagTransformMeasureTimeScheme>();

    public virtual ICollection<TagTransformMeasure> TagTransformMeasures { get; set; } = new List<TagTransformMeasure>();

    public virtual ICollection<TagTransformTimeScheme> TagTransformTimeSchemes { get; set; } = new List<TagTransformTimeScheme>();
}
