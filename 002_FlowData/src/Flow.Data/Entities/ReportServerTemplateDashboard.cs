/*
 * Links one dashboard to a report server template by ID and holds the message segments and user
 * name links that refer to this pairing; each collection is empty on a new instance.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class ReportServerTemplateDashboard
{
    public int ReportServerTemplateDashboardID { get; set; }

    public int ReportServerTemplateID { get; set; }

    public int DashboardID { get; set; }

    public virtual ICollection<MessageSegment> MessageSegments { get; set; } = new List<MessageSegment>();

    public virtual ICollection<UsernameReportServerTemplateDashboard> UsernameReportServerTemplateDashboards { get; set; } = new List<UsernameReportServerTemplateDashboard>();
}
