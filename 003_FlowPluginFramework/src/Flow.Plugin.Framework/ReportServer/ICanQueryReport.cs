/*
 * Report server capability answering whether a given Report is published.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ICanQueryReport : ISupportReport, IReportServerPlugin
    {
        bool IsReportPublished(Report Report);
    }
}
