/*
 * Single-bit flags for report targets, so any mix, such as 1 | 4 = 5, stays distinct.
 */
namespace Flow.Plugin.ReportServer
{
    [Flags]
    public enum ReportTarget
    {
        ReportServer = 1,
        ReportServerTemplate = 2,
        ReportServerTemplateReport = 4
    }
}
