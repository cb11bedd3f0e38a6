/*
 * Links one TagTransformProperty to one Measure, and appears in that property's
 * TagTransformMeasures collection.
 */
namespace Flow.Data;

public class TagTransformMeasure
{
    public int TagTransformMeasureID { get; set; }

    public int TagTransformPropertyID { get; set; }

    public int MeasureID { get; set; }

    public virtual Measure Measure { get; set; } = null!;

    public virtual TagTransformProperty TagTransformProperty { get; set; } = null!;
}
