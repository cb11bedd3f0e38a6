/*
 * Log entry tied to one event scheme, storing a level, a timestamp, a user key and a log type key,
 * with an optional message.
 */
namespace Flow.Data
{
    public class LogEventScheme
    {
        public long LogEventSchemeID { get; set; }
        public int LevelID { get; set; }
        public DateTime DateTime { get; set; }
        public int UsernameID { get; set; }
        public int EventSchemeID { get; set; }
        public int LogTypeID { get; set; }
        public string? Message { get; set; }

        /// <summary>
        /// Initialised with null! only to quiet nullable warnings; it stays null until it is
        /// assigned or loaded.
        /// </summary>
        public virtual EventScheme EventScheme { get; set; } = null!;
        public virtual LogType LogType { get; set; } = null!;
        public virtual Username Username { get; set; } = null!;
    }
}
