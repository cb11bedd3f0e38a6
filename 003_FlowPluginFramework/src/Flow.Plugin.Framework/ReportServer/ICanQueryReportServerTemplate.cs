/*
 * Report server capability with two parameterless yes-or-no queries about the template the
 * implementation holds.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ICanQueryReportServerTemplate : ISupportReportServerTemplate, IReportServerPlugin
    {
        bool IsReportServerTemplatePublished();
        bool IsReportServerTemplateReportSpecific();
    }
}
