/*
 * Scopes a report as time based, event based or dashboard, with NotSupported as the zero default;
 * 3 means Dashboard here but Limit in FormScope.
 */
namespace Flow.Data
{
    public enum ReportScope
    {
        [EnumDescription("Not Supported")]
        NotSupported = 0,

        [EnumDescription("Time Based")]
        TimeBased = 1,

        [EnumDescription("Event Based")]
        EventBased = 2,

        [EnumDescription("Dashboard")]
        Dashboard = 3,
    }
}
