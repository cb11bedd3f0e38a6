/*
 * Where an offset is measured from: before or after a period's start or end.
 */
namespace Flow.Data
{
    public enum OffsetType
    {

        /// <summary>
        /// Values do not follow declaration order: BeforePeriodStart is 3, so sorting by value puts
        /// AfterPeriodStart (1) first.
        /// </summary>
        [EnumDescription("Before period starts")]
        BeforePeriodStart = 3,

        [EnumDescription("After period starts")]
        AfterPeriodStart = 1,

        [EnumDescription("Before period ends")]
        BeforePeriodEnd = 2,

        [EnumDescription("After period ends")]
        AfterPeriodEnd = 4,
    }
}
