/*
 * Outcome of limit evaluation, numbered from 1 so the default zero is none of None, Low or High.
 */
namespace Flow.Plugin.Limit
{
    public enum LimitException
    {
        None = 1,
        Low = 2,
        High = 3
    }
}
