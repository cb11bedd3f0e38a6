/*
 * Places one Shift into one ShiftScheme over a span given by IntervalStart and IntervalCount, with
 * the same shape as ShiftPatternInterval but keyed to a scheme.
 */
namespace Flow.Data;

public class ShiftSchemeInterval
{
    public int ShiftSchemeIntervalID { get; set; }

    public int ShiftSchemeID { get; set; }

    public int ShiftID { get; set; }

    public int IntervalStart { get; set; }

    public int IntervalCount { get; set; }

    public virtual Shift Shift { get; set; } = null!;

    public virtual ShiftScheme ShiftScheme { get; set; } = null!;
}
