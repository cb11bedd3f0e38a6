/*
 * An interface with no members; types only declare that they implement it.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ISupportReportServerTemplate
    {
    }
}
