/*
 * Three folder kinds (model metric, template metric and template folders) numbered 1 to 3.
 */
namespace Flow.Data
{
    public enum MetricFolderType
    {
        ModelMetricFolder = 1,
        TemplateMetricFolder = 2,
        TemplateFolder = 3,
    }
}
