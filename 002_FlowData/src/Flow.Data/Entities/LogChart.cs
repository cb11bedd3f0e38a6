/*
 * A log entry for a chart, with a level, a date-time, a user, a log type and a message text.
 */
namespace Flow.Data
{
    using System;
    
    public partial class LogChart
    {
        /// <summary>
        /// A long key, so log rows are not capped at the int range.
        /// </summary>
        public long LogChartID { get; set; }
        public int LevelID { get; set; }
        public System.DateTime DateTime { get; set; }
        public int UsernameID { get; set; }
        public int ChartID { get; set; }
        public int LogTypeID { get; set; }
        public string Message { get; set; }
    
        public virtual Chart Chart { get; set; }
        public virtual LogType LogType { get; set; }
        public virtual Username Username { get; set; }
    }
}
