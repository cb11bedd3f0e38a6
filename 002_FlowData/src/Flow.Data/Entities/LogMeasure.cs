/*
 * Log entry tied to one measure; each integer ID beside a navigation property is the key that the
 * reference resolves through.
 */
namespace Flow.Data
{
    public class LogMeasure
    {
        public long LogMeasureID { get; set; }
        public int LevelID { get; set; }
        public DateTime DateTime { get; set; }
        public int UsernameID { get; set; }
        public int MeasureID { get; set; }
        public int LogTypeID { get; set; }
        /// <summary>
        /// Nullable, so an entry may carry no message text.
        /// </summary>
        public string? Message { get; set; }

        public virtual LogType LogType { get; set; } = null!;
        public virtual Measure Measure { get; set; } = null!;
        public virtual Username Username { get; set; } = null!;
    }
}
