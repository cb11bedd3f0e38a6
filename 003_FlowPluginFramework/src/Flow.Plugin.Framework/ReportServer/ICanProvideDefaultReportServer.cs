/*
 * Report server capability supplying a default server for a path, with ShowPathDialog exposed
 * alongside.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ICanProvideDefaultReportServer : IReportServerPlugin
    {
        bool ShowPathDialog { get; }

        DefaultReportServer GetDefaultReportServer(string Path);
    }
}
