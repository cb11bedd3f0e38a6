/*
 * A single visibility option for limits, Latest, stored as 1.
 */
namespace Flow.Data
{
    public enum LimitVisibilityType
    {
        Latest = 1,
    }
}
