/*
 * Links one dashboard loop to a report server template by their IDs only.
 */
namespace Flow.Data;

public class ReportServerTemplateDashboardLoop
{
    public int ReportServerTemplateDashboardLoopID { get; set; }

    public int ReportServerTemplateID { get; set; }

    public int DashboardLoopID { get; set; }
}
