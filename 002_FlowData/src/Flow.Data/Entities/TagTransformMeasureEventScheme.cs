/*
 * Links one TagTransformProperty to one MeasureEventScheme; the property lists these rows in its
 * TagTransformMeasureEventSchemes collection.
 */
namespace Flow.Data;

public class TagTransformMeasureEventScheme
{
    public int TagTransformMeasureEventSchemeID { get; set; }

    public int TagTransformPropertyID { get; set; }

    public int MeasureEventSchemeID { get; set; }

    public virtual MeasureEventScheme MeasureEventScheme { get; set; } = null!;

    public virtual TagTransformProperty TagTransformProperty { get; set; } = null!;
}
