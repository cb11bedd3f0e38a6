/*
 * Lists the ways event periods can be aggregated, and each member pairs a fixed number with a
 * display label through EnumDescription.
 */
namespace Flow.Data
{
    /// <summary>
    /// Values run from 1 to 13 and there is no zero member, so default(EventAggregationType) is 0,
    /// which matches no named kind.
    /// </summary>
    public enum EventAggregationType
    {

        [EnumDescription("Count (Start)")]
        CountStart = 1,

        [EnumDescription("Count (End)")]
        CountEnd = 2,

        [EnumDescription("Active Count")]
        ActiveCount = 3,

        [EnumDescription("Inactive Count")]
        InactiveCount = 4,

        /// <summary>
        /// Counts, durations and values come in Start and End pairs, and the labels tell the two
        /// apart.
        /// </summary>
        [EnumDescription("Event Duration (Start)")]
        EventDurationStart = 5,

        [EnumDescription("Event Duration (End)")]
        EventDurationEnd = 6,

        [EnumDescription("Duration Between Starts")]
        DurationBetweenStarts = 7,

        [EnumDescription("Duration Between Ends")]
        DurationBetweenEnds = 8,

        [EnumDescription("Duration Between Events")]
        DurationBetweenEvents = 9,

        [EnumDescription("Active Duration")]
        ActiveDuration = 10,

        [EnumDescription("Inactive Duration")]
        InactiveDuration = 11,

        [EnumDescription("Event Value (Start)")]
        EventValueStart = 12,

        [EnumDescription("Event Value (End)")]
        EventValueEnd = 13,
    }
}
