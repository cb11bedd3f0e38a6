/*
 * Chooses which form comments are shown: none (the zero default), the first, the last or all.
 */
namespace Flow.Data
{
    public enum FormCommentDisplayType
    {
        NotDisplayed = 0,
        First = 1,
        Last = 2,
        All = 3,
    }
}
