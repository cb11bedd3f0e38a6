/*
 * Whether the system manages a calendar's time periods (0, the default) or they are managed
 * externally (1).
 */
namespace Flow.Data
{
    public enum TimeSchemeManual
    {

        [EnumDescription("Allow the system to manage this calendar (recommended)")]
        Automatic = 0,

        [EnumDescription("Manage this calendar externally (e.g. non-standard time periods)")]
        Manual = 1,
    }
}
