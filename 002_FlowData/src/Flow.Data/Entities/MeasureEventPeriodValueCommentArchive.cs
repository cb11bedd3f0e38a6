/*
 * Same fields as MeasureEventPeriodValueComment plus its own key; MeasureEventPeriodValueCommentID
 * is a plain long with no reference, while the value and the user stay referenced.
 */
namespace Flow.Data
{
    public class MeasureEventPeriodValueCommentArchive
    {
        public long MeasureEventPeriodValueCommentArchiveID { get; set; }
        public long MeasureEventPeriodValueCommentID { get; set; }
        public long MeasureEventPeriodValueID { get; set; }
        public int UsernameID { get; set; }
        public DateTime DateTime { get; set; }
        public string? Comment { get; set; }
        public int CommentTypeID { get; set; }

        public virtual MeasureEventPeriodValue MeasureEventPeriodValue { get; set; } = null!;
        public virtual Username Username { get; set; } = null!;
    }
}
