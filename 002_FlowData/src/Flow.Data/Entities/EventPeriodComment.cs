/*
 * Attaches one text comment to an EventPeriod, written by a required user, with its time and a
 * plain int CommentTypeID.
 */
using System;

namespace Flow.Data
{
    public class EventPeriodComment
    {
        public long EventPeriodCommentID { get; set; }
        public long EventPeriodID { get; set; }
        public int UsernameID { get; set; }
        public DateTime DateTime { get; set; }
        public string? Comment { get; set; }
        public int CommentTypeID { get; set; }

        public virtual EventPeriod EventPeriod { get; set; } = default!;
        public virtual Username Username { get; set; } = default!;
    }
}
