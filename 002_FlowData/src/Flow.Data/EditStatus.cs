/*
 * Three edit states numbered 1 to 3; the default zero matches none.
 */
namespace Flow.Data
{
    public enum EditStatus
    {
        CheckedIn = 1,
        CheckedOut = 2,
        Modified = 3
    }
}
