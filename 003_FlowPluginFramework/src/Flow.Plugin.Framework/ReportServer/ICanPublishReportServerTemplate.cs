/*
 * Report server capability publishing and unpublishing a template; neither call takes arguments,
 * so the template is whatever the implementation already holds.
 */
namespace Flow.Plugin.ReportServer
{
    public interface ICanPublishReportServerTemplate : ISupportReportServerTemplate, IReportServerPlugin
    {
        void PublishReportServerTemplate();
        void UnpublishReportServerTemplate();
    }
}
