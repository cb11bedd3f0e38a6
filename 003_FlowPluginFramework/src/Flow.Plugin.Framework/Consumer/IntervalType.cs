/*
 * Period lengths numbered 1 to 8 in rising order from minute to year, with shift placed between
 * hour and day.
 */
namespace Flow.Plugin.Consumer
{
    public enum IntervalType
    {
        Minutely = 1,
        Hourly = 2,
        Shiftly = 3,
        Daily = 4,
        Weekly = 5,
        Monthly = 6,
        Quarterly = 7,
        Yearly = 8
    }
}
