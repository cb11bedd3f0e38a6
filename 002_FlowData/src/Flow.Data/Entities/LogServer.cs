/*
 * Log entry tied to one server, storing level, time and message, with keys for the server, user
 * and log type.
 */
namespace Flow.Data
{
    public class LogServer
    {
        public long LogServerID { get; set; }
        public int LevelID { get; set; }
        public DateTime DateTime { get; set; }
        public int UsernameID { get; set; }
        /// <summary>
        /// Key behind the Server reference below.
        /// </summary>
        public int ServerID { get; set; }
        public int LogTypeID { get; set; }
        public string? Message { get; set; }

        public virtual LogType LogType { get; set; } = null!;
        public virtual Server Server { get; set; } = null!;
        public virtual Username Username { get; set; } = null!;
    }
}
