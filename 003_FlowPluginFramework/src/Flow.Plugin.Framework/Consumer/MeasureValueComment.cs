/*
 * A comment tied to a measure value and a time period, with an optional user ID, a timestamp and
 * the text. Equality and hashing use MeasureValueCommentId only.
 */
using System;

namespace Flow.Plugin.Consumer
{
    public class MeasureValueComment
    {
        public long MeasureValueCommentId { get; set; }

        public long MeasureValueId { get; set; }

        public long MeasureTimePeriodId { get; set; }

        public Nullable<int> usernameID { get; set; }

        public DateTime DateTime { get; set; }

        public string Comment { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is MeasureValueComment))
            {
                return false;
            }

            // Two comments with the same MeasureValueCommentId are equal even if their Comment
            // text or DateTime differ.
            if (ReferenceEquals(obj, this) || (obj as MeasureValueComment).MeasureValueCommentId == MeasureValueCommentId)
            {
                return true;
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return 391 + MeasureValueCommentId.GetHashCode();
        }
    }
}
