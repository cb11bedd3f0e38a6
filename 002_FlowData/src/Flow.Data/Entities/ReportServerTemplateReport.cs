/*
 * Links one report to a report server template by ID and holds the message segments and user name
 * links tied to that pairing, mirroring the dashboard link record.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class ReportServerTemplateReport
{
    public int ReportServerTemplateReportID { get; set; }

    public int ReportServerTemplateID { get; set; }

    public int ReportID { get; set; }

    public virtual ICollection<MessageSegment> MessageSegments { get; set; } = new List<MessageSegment>();

    public virtual ICollection<UsernameReportServerTemplateReport> UsernameReportServerTemplateReports { get; set; } = new List<UsernameReportServerTemplateReport>();
}
