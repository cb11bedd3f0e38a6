/*
 * Days of the week numbered 0 (Sunday) to 6, the same numbering as System.DayOfWeek.
 */
namespace Flow.Data
{
    public enum TimeSchemeDayOffset
    {

        Sunday = 0,

        Monday = 1,

        Tuesday = 2,

        Wednesday = 3,

        Thursday = 4,

        Friday = 5,

        Saturday = 6,
    }
}
