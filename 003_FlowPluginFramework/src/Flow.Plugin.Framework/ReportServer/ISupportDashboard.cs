/*
 * An empty interface that declares no members to implement.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ISupportDashboard
    {
    }
}
