/*
 * Separates model metrics (1) from template metrics (2).
 */
namespace Flow.Data
{
    public enum MetricType
    {
        ModelMetric = 1,
        TemplateMetric = 2,
    }
}
