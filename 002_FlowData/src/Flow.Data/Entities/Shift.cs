/*
 * Defines a named shift with a Backcolor string, a label and a DisplayOrder, and gathers the
 * pattern intervals, scheme intervals and time-period entries that refer to it.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class Shift
{
    public int ShiftID { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    public string Backcolor { get; set; } = null!;

    public int DisplayOrder { get; set; }

    public string Label { get; set; } = null!;

    /// <summary>
    /// The three collections start as empty lists rather than null, so code can add to them on a
    /// new Shift without first checking for null.
    /// </summary>
    public virtual ICollection<ShiftPatternInterval> ShiftPatternIntervals { get; set; } = new List<ShiftPatternInterval>();

    public virtual ICollection<ShiftSchemeInterval> ShiftSchemeIntervals { get; set; } = new List<ShiftSchemeInterval>();

    public virtual ICollection<TimePeriodTimeScheme> TimePeriodTimeSchemes { get; set; } = new List<TimePeriodTimeScheme>();
}
