/*
 * Version states (original updateable, original, updated, manual, deleted and manual request)
 * numbered 1 to 6.
 */
namespace Flow.Data
{
    public enum VersionType
    {
        OriginalUpdateable = 1,
        Original = 2,
        Updated = 3,
        Manual = 4,
        Deleted = 5,
        ManualRequest = 6,
    }
}
