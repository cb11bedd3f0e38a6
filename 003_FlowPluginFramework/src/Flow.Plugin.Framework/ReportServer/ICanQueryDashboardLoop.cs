/*
 * Report server capability answering whether a given DashboardLoop is published.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ICanQueryDashboardLoop : ISupportDashboardLoop, IReportServerPlugin
    {
        bool IsDashboardLoopPublished(DashboardLoop DashboardLoop);
    }
}
