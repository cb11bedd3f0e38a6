/*
 * An empty interface; implementers have no members to provide.
 */
namespace Flow.Plugin.Integration
{
    public interface IIntegration
    {
    }
}
