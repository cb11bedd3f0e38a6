/*
 * How an initial manual value spreads over time slices: copied into each slice or split among
 * them.
 */
namespace Flow.Data
{
    public enum ManualEntryTimeSliceType
    {

        [EnumDescription("All time slice values equal initial value")]
        SetToInitial = 1,

        [EnumDescription("Split initial value over time slices")]
        SplitInitial = 2,
    }
}
