/*
 * Two comparison choices numbered from 1, so the default zero matches neither.
 */
namespace Flow.Plugin.Framework
{
    public enum Condition
    {
        Equals = 1,
        NotEquals = 2
    }
}
