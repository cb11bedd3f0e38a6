/*
 * Report server capability answering whether a given Dashboard is published.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ICanQueryDashboard : ISupportDashboard, IReportServerPlugin
    {
        bool IsDashboardPublished(Dashboard Dashboard);
    }
}
