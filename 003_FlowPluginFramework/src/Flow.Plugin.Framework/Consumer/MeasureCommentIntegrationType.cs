/*
 * Two single-bit flags for comment scope; setting both gives the value 3.
 */
namespace Flow.Plugin.Consumer
{
    [Flags]
    public enum MeasureCommentIntegrationType
    {
        MeasureOnly = 1,
        DependantMeasures = 2
    }
}
