/*
 * Marks an event as a start (1) or an end (2); the value 0 names neither.
 */
namespace Flow.Data
{
    public enum EventType
    {
        Start = 1,
        End = 2,
    }
}
