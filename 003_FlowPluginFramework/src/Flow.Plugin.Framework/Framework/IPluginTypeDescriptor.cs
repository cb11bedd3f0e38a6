/*
 * Read-only name and description a plugin type exposes.
 */
namespace Flow.Plugin.Framework
{
    public interface IPluginTypeDescriptor
    {
        string Name { get; }

        string Description { get; }
    }
}
