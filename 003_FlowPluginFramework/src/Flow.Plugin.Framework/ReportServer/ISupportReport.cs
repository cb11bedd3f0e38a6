/*
 * An empty marker interface with no members.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ISupportReport
    {
    }
}
