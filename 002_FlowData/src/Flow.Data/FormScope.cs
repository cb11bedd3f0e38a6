/*
 * Scopes a form as time based, event based or limit, with NotSupported as the zero default value.
 */
namespace Flow.Data
{
    public enum FormScope
    {
        [EnumDescription("Not Supported")]
        NotSupported = 0,

        [EnumDescription("Time Based")]
        TimeBased = 1,

        [EnumDescription("Event Based")]
        EventBased = 2,

        [EnumDescription("Limit")]
        Limit = 3,
    }
}
