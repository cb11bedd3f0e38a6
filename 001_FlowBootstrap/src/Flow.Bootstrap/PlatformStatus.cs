/*
 * Holds a status string together with an integer process ID; both are freely settable.
 */
namespace Flow
{
    public class PlatformStatus
    {
        public string Status { get; set; }
        public int PID { get; set; }
    }
}
