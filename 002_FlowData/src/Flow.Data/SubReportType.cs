/*
 * Chart style for a sub-report: none (1, with an empty label), line, bar or stacked bar.
 */
namespace Flow.Data
{
    public enum SubReportType
    {

        [EnumDescription("")]
        None = 1,

        [EnumDescription("Line chart")]
        Line = 2,

        [EnumDescription("Bar chart")]
        Bar = 3,

        [EnumDescription("Stacked bar chart")]
        StackedBar = 4,
    }
}
