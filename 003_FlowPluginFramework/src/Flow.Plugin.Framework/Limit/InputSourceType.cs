/*
 * Kinds of input a limit plugin draws on: a constant, a measure or a template measure.
 */
namespace Flow.Plugin.Limit
{
    [Flags()]
    public enum InputSourceType
    {
        Constant = 1,
        Measure = 2,
        TemplateMeasure = 3,
    }
}
