/*
 * Four trigger points on an event scheme: start, end, active and inactive, numbered 1 to 4.
 */
namespace Flow.Data
{
    public enum EventTriggerEventSchemeTriggerType
    {
        Start = 1,
        End = 2,
        Active = 3,
        Inactive = 4,
    }
}
