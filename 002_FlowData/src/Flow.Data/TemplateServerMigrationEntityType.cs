/*
 * Numbers from 1 to 14 the kinds of template entity handled in template server migration, from
 * folders through metrics and measures to their aggregation, manual, calculation and limit parts.
 */
namespace Flow.Data
{ 
    public enum TemplateServerMigrationEntityType
    {
        TemplateFolder = 1,
        TemplateMetricFolder = 2,
        TemplateMetric = 3,
        TemplateMeasure = 4,
        TemplateEventScheme = 5,
        TemplateMeasureAggregation = 6,
        TemplateMeasureManual = 7,
        TemplateMeasureCalculation = 8,
        TemplateMeasureCalculationDependancy = 9,
        TemplateMeasureLimit = 10,
        TemplateMeasureLimitInstance = 11,
        TemplateMeasureLimitValue = 12,
        TemplateMeasureLimitValueProperty = 13,
        TemplateMeasureModelAttribute = 14,
    }
}
