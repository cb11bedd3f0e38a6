/*
 * Lets a plugin turn property values saved under an earlier plugin type and version into a new
 * property dictionary.
 */
namespace Flow.Plugin.Framework
{
    public interface ICanMigrate
    {
        Dictionary<string, string> MigrateProperties(string PreviousPluginType, Version PreviousVersion, Dictionary<string, string> PropertyValues);
    }
}
