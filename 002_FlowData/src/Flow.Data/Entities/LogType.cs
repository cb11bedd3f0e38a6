/*
 * Lookup of log kinds, each with a required name and an optional label, acting as the inverse side
 * of the LogType reference on each log entry class shown here, with one collection per log entry
 * class.
 */
namespace Flow.Data
{
    public class LogType
    {
        /// <summary>
        /// Int key that the LogTypeID of each log entry points at.
        /// </summary>
        public int LogTypeID { get; set; }
        /// <summary>
        /// Non-nullable but starts as null until set; null! only suppresses the compiler warning.
        /// </summary>
        public string Name { get; set; } = null!;
        public string? Label { get; set; }

        /// <summary>
        /// Each collection starts as an empty List, so code can add to it or enumerate it on a new
        /// instance without a null check.
        /// </summary>
        public virtual ICollection<LogChart> LogCharts { get; set; } = new List<LogChart>();
        public virtual ICollection<LogConnection> LogConnections { get; set; } = new List<LogConnection>();
        public virtual ICollection<LogDashboard> LogDashboards { get; set; } = new List<LogDashboard>();
        public virtual ICollection<LogEngine> LogEngines { get; set; } = new List<LogEngine>();
        public virtual ICollection<LogEventScheme> LogEventSchemes { get; set; } = new List<LogEventScheme>();
        public virtual ICollection<LogForm> LogForms { get; set; } = new List<LogForm>();
        public virtual ICollection<LogMeasure> LogMeasures { get; set; } = new List<LogMeasure>();
        public virtual ICollection<LogMessageDefinition> LogMessageDefinitions { get; set; } = new List<LogMessageDefinition>();
        public virtual ICollection<LogMetric> LogMetrics { get; set; } = new List<LogMetric>();
        public virtual ICollection<LogReport> LogReports { get; set; } = new List<LogReport>();
        public virtual ICollection<LogServer> LogServers { get; set; } = new List<LogServer>();
        public virtual ICollection<LogSystem> LogSystems { get; set; } = new List<LogSystem>();
        public virtual ICollection<LogTemplateMeasure> LogTemplateMeasures { get; set; } = new List<LogTemplateMeasure>();
        public virtual ICollection<LogTemplateMetricFolder> LogTemplateMetricFolders { get; set; } = new List<LogTemplateMetricFolder>();
        public virtual ICollection<LogTemplateMetric> LogTemplateMetrics { get; set; } = new List<LogTemplateMetric>();
    }
}
