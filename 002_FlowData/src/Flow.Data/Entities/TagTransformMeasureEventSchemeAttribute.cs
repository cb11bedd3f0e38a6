/*
 * Links one TagTransformProperty to one MeasureEventSchemeAttribute, and the property gathers
 * these rows in its TagTransformMeasureEventSchemeAttributes collection.
 */
namespace Flow.Data;

public class TagTransformMeasureEventSchemeAttribute
{
    public int TagTransformMeasureEventSchemeAttributeID { get; set; }

    public int TagTransformPropertyID { get; set; }

    public int MeasureEventSchemeAttributeID { get; set; }

    public virtual MeasureEventSchemeAttribute MeasureEventSchemeAttribute { get; set; } = null!;

    public virtual TagTransformProperty TagTransformProperty { get; set; } = null!;
}
