/*
 * Trigger sources for events; value 1 is unused, so Connection is 2 and Calendar is 3.
 */
namespace Flow.Data
{
    public enum EventTriggerType
    {
        [EnumDescription("None")]
        None = 0,

        [EnumDescription("Retrieved")]
        Connection = 2,

        [EnumDescription("Calendar")]
        Calendar = 3,
    }
}
