/*
 * Single-bit flags for limit targets, so any combination, such as 1 | 4 = 5, stays distinct.
 */
namespace Flow.Plugin.Limit
{
    [Flags()]
    public enum LimitTarget
    {
        Limit = 1,
        MeasureLimit = 2,
        MeasureLimitValue = 4
    }
}
