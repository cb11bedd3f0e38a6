/*
 * Flag set of event-based report kinds with EnumDescription labels; NotSupported is 0, and Table |
 * GanttChart gives 3.
 */
namespace Flow.Plugin.ReportServer
{
    [Flags]
    public enum EventBasedDefinitionType
    {
        [EnumDescription("Not Supported")]
        NotSupported = 0,
        [EnumDescription("Table")]
        Table = 1,
        [EnumDescription("Gantt Chart")]
        GanttChart = 2
    }
}
