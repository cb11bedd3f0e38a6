/*
 * Interval units from minutes to years, stored as 1 to 8 in order of increasing span, each with a
 * plural display label.
 */
namespace Flow.Data
{
    public enum IntervalType
    {

        /// <summary>
        /// Timestamp is the zero default and is labelled "Tag" rather than with a time unit.
        /// </summary>
        [EnumDescription("Tag")]
        Timestamp = 0,

        [EnumDescription("Minute(s)")]
        Minutely = 1,

        [EnumDescription("Hour(s)")]
        Hourly = 2,

        [EnumDescription("Shift(s)")]
        Shiftly = 3,

        [EnumDescription("Day(s)")]
        Daily = 4,

        [EnumDescription("Week(s)")]
        Weekly = 5,

        [EnumDescription("Month(s)")]
        Monthly = 6,

        [EnumDescription("Quarter(s)")]
        Quarterly = 7,

        [EnumDescription("Year(s)")]
        Yearly = 8,
    }
}
