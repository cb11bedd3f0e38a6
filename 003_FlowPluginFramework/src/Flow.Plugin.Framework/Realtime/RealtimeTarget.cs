/*
 * Two single-bit flags for realtime targets; both together give 3.
 */
namespace Flow.Plugin.Realtime
{
    [Flags]
    public enum RealtimeTarget
    {
        DataSource = 1,
        Tag = 2
    }
}
