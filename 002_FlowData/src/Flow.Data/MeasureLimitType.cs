/*
 * Which side of a limit counts: high, low or either, numbered 1 to 3.
 */
namespace Flow.Data
{
    public enum MeasureLimitType
    {
        High = 1,
        Low = 2,
        Either = 3,
    }
}
