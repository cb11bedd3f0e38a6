/*
 * Capability whose single call runs a check and returns a TestResult.
 */
namespace Flow.Plugin.Framework
{
    public interface ICanTest
    {
        TestResult Test();
    }
}
