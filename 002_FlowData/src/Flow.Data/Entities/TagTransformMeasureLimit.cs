/*
 * Links one TagTransformProperty to one MeasureLimit; the property reaches these rows through its
 * TagTransformMeasureLimits collection.
 */
namespace Flow.Data;

public class TagTransformMeasureLimit
{
    public int TagTransformMeasureLimitID { get; set; }

    public int TagTransformPropertyID { get; set; }

    public int MeasureLimitID { get; set; }

    public virtual MeasureLimit MeasureLimit { get; set; } = null!;

    public virtual TagTransformProperty TagTransformProperty { get; set; } = null!;
}
