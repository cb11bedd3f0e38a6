/*
 * Four measure kinds (model, template, system and system template) numbered 1 to 4.
 */
namespace Flow.Data
{
    public enum MeasureType
    {
        ModelMeasure = 1,
        TemplateMeasure = 2,
        SystemMeasure = 3,
        SystemTemplateMeasure = 4,
    }
}
