/*
 * Report server capability that publishes and unpublishes a given Report.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ICanPublishReport : ISupportReport, IReportServerPlugin
    {
        void PublishReport(Report Report);

        void UnpublishReport(Report Report);
    }
}
