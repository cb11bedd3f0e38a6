/*
 * Base report server contract. The three deploy calls take no arguments, so the server and
 * database they address can only come from state the implementation already holds, such as Host
 * and FlowConnectionString.
 */
namespace Flow.Plugin.ReportServer
{
    public interface IReportServerPlugin
    {
        void DeployReportServer();
        void DeployReportServerChanges();
        void UndeployReportServer();

        string Host { get; set; }
        string FlowConnectionString { get; set; }
    }
}
