/*
 * A log entry for a connection, with a level, a date-time, a user, a log type and a message text.
 */
namespace Flow.Data
{
    using System;
    
    public partial class LogConnection
    {
        public long LogConnectionID { get; set; }
        public int LevelID { get; set; }
        public System.DateTime DateTime { get; set; }
        /// <summary>
        /// Not nullable, so every entry must name a user.
        /// </summary>
        public int UsernameID { get; set; }
        public int ConnectionID { get; set; }
        public int LogTypeID { get; set; }
        public string Message { get; set; }
    
        public virtual Connection Connection { get; set; }
        public virtual LogType LogType { get; set; }
        public virtual Username Username { get; set; }
    }
}
