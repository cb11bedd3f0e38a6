/*
 * Log entry tied to one metric, holding a level, a timestamp and keys for the user, metric and log
 * type, plus an optional message.
 */
namespace Flow.Data
{
    public class LogMetric
    {
        /// <summary>
        /// A long, unlike the int keys it refers to.
        /// </summary>
        public long LogMetricID { get; set; }
        public int LevelID { get; set; }
        public DateTime DateTime { get; set; }
        public int UsernameID { get; set; }
        public int MetricID { get; set; }
        public int LogTypeID { get; set; }
        public string? Message { get; set; }

        public virtual LogType LogType { get; set; } = null!;
        public virtual Metric Metric { get; set; } = null!;
        public virtual Username Username { get; set; } = null!;
    }
}
