/*
 * Records one report at a DateTime with an optional UsernameID, keyed by a long rather than an
 * int.
 */
using System;

namespace Flow.Data;

public class ReportUsage
{
    public long ReportUsageID { get; set; }

    public int ReportID { get; set; }

    public DateTime DateTime { get; set; }

    public int? UsernameID { get; set; }
}
