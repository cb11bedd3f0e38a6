/*
 * Minute offsets in five-minute steps from 0 to 55; each value equals its minutes, and each label
 * has two digits.
 */
namespace Flow.Data
{
    /// <summary>
    /// The values are not contiguous, so a cast from an int such as 7 compiles but names no member;
    /// Enum.IsDefined tells the two cases apart.
    /// </summary>
    public enum TimeSchemeMinuteOffset
    {

        [EnumDescription("00")]
        M0 = 0,

        [EnumDescription("05")]
        M5 = 5,

        [EnumDescription("10")]
        M10 = 10,

        [EnumDescription("15")]
        M15 = 15,

        [EnumDescription("20")]
        M20 = 20,

        [EnumDescription("25")]
        M25 = 25,

        [EnumDescription("30")]
        M30 = 30,

        [EnumDescription("35")]
        M35 = 35,

        [EnumDescription("40")]
        M40 = 40,

        [EnumDescription("45")]
        M45 = 45,

        [EnumDescription("50")]
        M50 = 50,

        [EnumDescription("55")]
        M55 = 55,
    }
}
