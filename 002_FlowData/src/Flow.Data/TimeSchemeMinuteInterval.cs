/*
 * Minute interval lengths whose values equal their minute counts; each one divides 60 evenly, so
 * M15 gives four intervals an hour.
 */
namespace Flow.Data
{
    public enum TimeSchemeMinuteInterval
    {

        [EnumDescription("5")]
        M5 = 5,

        [EnumDescription("10")]
        M10 = 10,

        [EnumDescription("15")]
        M15 = 15,

        [EnumDescription("20")]
        M20 = 20,

        [EnumDescription("30")]
        M30 = 30,

        [EnumDescription("60")]
        M60 = 60,
    }
}
