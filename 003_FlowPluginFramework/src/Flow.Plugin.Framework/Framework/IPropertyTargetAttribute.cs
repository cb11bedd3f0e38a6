/*
 * Returns targets as the base Enum type, so an implementation can hand back any target flag enum,
 * such as DataSourceTarget or ConsumerTarget.
 */
namespace Flow.Plugin.Framework
{
    public interface IPropertyTargetAttribute
    {
        Enum GetPropertyTargets();
    }
}
