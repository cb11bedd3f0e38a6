/*
 * Entity for a named shift pattern and its intervals; the collection starts as an empty list, so a
 * new pattern can take intervals at once.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class ShiftPattern
{
    public int ShiftPatternID { get; set; }

    public string Name { get; set; } = null!;

    public virtual ICollection<ShiftPatternInterval> ShiftPatternIntervals { get; set; } = new List<ShiftPatternInterval>();
}
