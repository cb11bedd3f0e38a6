/*
 * Report server plugin started with a numeric server ID and stopped without arguments.
 */
namespace Flow.Plugin.ReportServer
{
    public interface IHostedReportServerPlugin : IReportServerPlugin
    {
        void Start(int ReportServerID);

        void Stop();
    }
}
