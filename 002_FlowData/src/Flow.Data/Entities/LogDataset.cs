/*
 * A log entry for a dataset, with a level, a date-time, a user, a log type and a message text.
 */
namespace Flow.Data
{
    using System;
    
    public partial class LogDataset
    {
        public long LogDatasetID { get; set; }
        public int LevelID { get; set; }
        public System.DateTime DateTime { get; set; }
        public int UsernameID { get; set; }
        public int DatasetID { get; set; }
        public int LogTypeID { get; set; }
        public string Message { get; set; }
    
        /// <summary>
        /// These three navigations are not virtual, unlike those on the other log entities.
        /// </summary>
        public Dataset Dataset { get; set; }
        public LogType LogType { get; set; }
        public Username Username { get; set; }
    }
}
