/*
 * Rules for showing a value, such as always visible, hidden when null or zero, or hidden by
 * default, numbered 1 to 7.
 */
namespace Flow.Data
{
    public enum VisibilityType
    {
        AlwaysVisible = 1,
        HiddenWhenNull = 2,
        VisibleWhenNull = 3,
        HiddenWhenZero = 4,
        VisibleWhenLimitException = 5,
        AlwaysHidden = 6,
        HiddenByDefault = 7,
    }
}
