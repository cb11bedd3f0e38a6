/*
 * Flag set of dashboard kinds, each labelled through EnumDescription. NotSupported is 0, so it is
 * both the default and what an empty flag set reads as.
 */
namespace Flow.Plugin.ReportServer
{
    [Flags]
    public enum DashboardDefinitionType
    {
        [EnumDescription("Not Supported")]
        NotSupported = 0,
        [EnumDescription("Dashboard")]
        Dashboard = 1,
        [EnumDescription("Dashboard Loop")]
        DashboardLoop = 2        
    }
}
