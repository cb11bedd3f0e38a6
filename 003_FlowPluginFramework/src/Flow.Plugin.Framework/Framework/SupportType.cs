/*
 * Support levels numbered 1 to 5 as plain values, so the default zero is none of them.
 */
namespace Flow.Plugin.Framework
{
    public enum SupportType
    {
        Supported = 1,
        Experimental = 2,
        Alpha = 3,
        Beta = 4,
        Deprecated = 5
    }
}
