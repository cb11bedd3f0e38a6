/*
 * An empty interface; implementing it requires no members.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ISupportDashboardLoop
    {
    }
}
