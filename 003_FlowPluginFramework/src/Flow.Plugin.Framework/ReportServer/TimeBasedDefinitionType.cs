/*
 * Flag set of time-based report kinds with display labels through EnumDescription. Powers of two
 * from 1 to 32 let any mix combine without overlap: Table | TimeSeries | Gauge = 1 + 4 + 32 = 37.
 * NotSupported is 0, the empty set and the default.
 */
namespace Flow.Plugin.ReportServer
{
    [Flags]
    public enum TimeBasedDefinitionType
    {
        [EnumDescription("Not Supported")]
        NotSupported = 0,
        [EnumDescription("Table")]
        Table = 1,
        [EnumDescription("Widget")]
        Widget = 2,
        [EnumDescription("Time Series")]
        TimeSeries = 4,
        [EnumDescription("Scatter Plot")]
        ScatterPlot = 8,
        [EnumDescription("Doughnut")]
        Doughnut = 16,
        [EnumDescription("Gauge")]
        Gauge = 32
    }
}
