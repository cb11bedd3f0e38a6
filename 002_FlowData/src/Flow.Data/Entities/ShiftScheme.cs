/*
 * Ties one TimeScheme to a DateTime and owns the ShiftSchemeInterval rows that place shifts within
 * that scheme; the collection starts empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

public class ShiftScheme
{
    public int ShiftSchemeID { get; set; }

    public int TimeSchemeID { get; set; }

    public DateTime DateTime { get; set; }

    public virtual TimeScheme TimeScheme { get; set; } = null!;

    public virtual ICollection<ShiftSchemeInterval> ShiftSchemeIntervals { get; set; } = new List<ShiftSchemeInterval>();
}
