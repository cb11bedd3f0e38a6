/*
 * Sources of a limit value, stored as short: a constant, a measure (member InputSource) or an
 * offset.
 */
namespace Flow.Data
{
    public enum LimitValueType : short
    {

        [EnumDescription("Constant")]
        Constant = 1,

        [EnumDescription("Measure")]
        InputSource = 2,

        [EnumDescription("Offset")]
        Offset = 3,
    }
}
