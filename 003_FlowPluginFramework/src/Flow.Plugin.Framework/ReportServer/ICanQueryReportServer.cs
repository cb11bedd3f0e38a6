/*
 * Report server capability answering with a bool whether the server is deployed.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ICanQueryReportServer : IReportServerPlugin
    {
        bool IsReportServerDeployed();
    }
}
