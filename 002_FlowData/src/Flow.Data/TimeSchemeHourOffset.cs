/*
 * Hours of the day from 0 to 23; each member's value equals its hour, and its label is that hour
 * padded to two digits.
 */
namespace Flow.Data
{
    /// <summary>
    /// The value can serve directly as an hour count: H07 is 7, so
    /// TimeSpan.FromHours((int)TimeSchemeHourOffset.H07) gives seven hours.
    /// </summary>
    public enum TimeSchemeHourOffset
    {

        /// <summary>
        /// H00 is the zero default, so an unset hour offset reads as hour 00.
        /// </summary>
        [EnumDescription("00")]
        H00 = 0,

        [EnumDescription("01")]
        H01 = 1,

        [EnumDescription("02")]
        H02 = 2,

        [EnumDescription("03")]
        H03 = 3,

        [EnumDescription("04")]
        H04 = 4,

        [EnumDescription("05")]
        H05 = 5,

        [EnumDescription("06")]
        H06 = 6,

        [EnumDescription("07")]
        H07 = 7,

        [EnumDescription("08")]
        H08 = 8,

        [EnumDescription("09")]
        H09 = 9,

        [EnumDescription("10")]
        H10 = 10,

        [EnumDescription("11")]
        H11 = 11,

        [EnumDescription("12")]
        H12 = 12,

        [EnumDescription("13")]
        H13 = 13,

        [EnumDescription("14")]
        H14 = 14,

        [EnumDescription("15")]
        H15 = 15,

        [EnumDescription("16")]
        H16 = 16,

        [EnumDescription("17")]
        H17 = 17,

        [EnumDescription("18")]
        H18 = 18,

        [EnumDescription("19")]
        H19 = 19,

        [EnumDescription("20")]
        H20 = 20,

        [EnumDescription("21")]
        H21 = 21,

        [EnumDescription("22")]
        H22 = 22,

        /// <summary>
        /// H23 is the highest member; no member stands for 24.
        /// </summary>
        [EnumDescription("23")]
        H23 = 23,
    }
}
