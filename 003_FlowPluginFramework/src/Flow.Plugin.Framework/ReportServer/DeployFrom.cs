/*
 * Where a deployment starts from, numbered 1 and 2 so the default zero is neither.
 */
namespace Flow.Plugin.ReportServer
{
    public enum DeployFrom
    {
        ConfigurationTool = 1,
        ReportServerEngine = 2,
    }
}
