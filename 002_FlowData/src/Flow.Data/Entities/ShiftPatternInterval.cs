/*
 * Places one Shift into one ShiftPattern over a span described by IntervalStart and IntervalCount,
 * both plain integers with no range set here.
 */
namespace Flow.Data;

public class ShiftPatternInterval
{
    public int ShiftPatternIntervalID { get; set; }

    public int ShiftPatternID { get; set; }

    public int ShiftID { get; set; }

    public int IntervalStart { get; set; }

    public int IntervalCount { get; set; }

    public virtual Shift Shift { get; set; } = null!;

    public virtual ShiftPattern ShiftPattern { get; set; } = null!;
}
