/*
 * Chooses whether an event form filter includes or excludes, stored as 1 or 2.
 */
namespace Flow.Data
{
    public enum EventFormFilterType
    {
        [EnumDescription("Includes")]
        Includes = 1,

        [EnumDescription("Excludes")]
        Excludes = 2,
    }
}
