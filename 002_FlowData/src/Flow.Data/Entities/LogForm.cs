/*
 * Log entry tied to one form, with the same shape as the other log entries: level, time, user,
 * subject key, log type and message.
 */
namespace Flow.Data
{
    public class LogForm
    {
        public long LogFormID { get; set; }
        /// <summary>
        /// Unlike the other key fields, LevelID has no navigation property in this class.
        /// </summary>
        public int LevelID { get; set; }
        public DateTime DateTime { get; set; }
        public int UsernameID { get; set; }
        public int FormID { get; set; }
        public int LogTypeID { get; set; }
        public string? Message { get; set; }

        public virtual Form Form { get; set; } = null!;
        public virtual LogType LogType { get; set; } = null!;
        public virtual Username Username { get; set; } = null!;
    }
}
