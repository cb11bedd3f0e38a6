/*
 * Property categories (configuration, command, status, hidden and design-only) numbered 1 to 5.
 */
namespace Flow.Data
{
    public enum PropertyType
    {
        Configuration = 1,
        Command = 2,
        Status = 3,
        Hidden = 4,
        DesignOnly = 5,
    }
}
