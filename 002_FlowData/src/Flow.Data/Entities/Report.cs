/*
 * Describes one report with its name, title, folder, type, time scheme, interval type, scope and
 * link, and keeps only a navigation collection for its log entries.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class Report
{
    public int ReportID { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    public int? ReportFolderID { get; set; }

    public int ReportTypeID { get; set; }

    public int TimeSchemeID { get; set; }

    /// <summary>
    /// Typed as IntervalType rather than int, unlike the other IDs here.
    /// </summary>
    public IntervalType IntervalTypeID { get; set; }

    public string? Link { get; set; }

    public int DisplayOrder { get; set; }

    public int ReportScopeID { get; set; }

    public virtual ICollection<LogReport> LogReports { get; set; } = new List<LogReport>();

    public string Title { get; set; } = null!;
}
