/*
 * Links one TagTransformProperty to one MeasureTimeScheme; the property lists these rows in its
 * TagTransformMeasureTimeSchemes collection.
 */
namespace Flow.Data;

public class TagTransformMeasureTimeScheme
{
    public int TagTransformMeasureTimeSchemeID { get; set; }

    public int TagTransformPropertyID { get; set; }

    public int MeasureTimeSchemeID { get; set; }

    public virtual MeasureTimeScheme MeasureTimeScheme { get; set; } = null!;

    public virtual TagTransformProperty TagTransformProperty { get; set; } = null!;
}
