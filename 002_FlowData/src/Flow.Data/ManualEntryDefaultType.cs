/*
 * The default a manual entry falls back to: the previous value, zero, null or the measure value,
 * each labelled for display.
 */
namespace Flow.Data
{
    public enum ManualEntryDefaultType
    {

        [EnumDescription("Set to previous value")]
        SetToPrevious = 1,

        [EnumDescription("Set to 0")]
        SetToZero = 2,

        [EnumDescription("Set to null")]
        SetToNull = 3,

        [EnumDescription("Set to measure value")]
        SetToMeasure = 4,
    }
}
