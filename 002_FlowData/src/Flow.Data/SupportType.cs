/*
 * Support status whose label is empty for Supported and in parentheses for Experimental and
 * Deprecated.
 */
namespace Flow.Data
{
    public enum SupportType
    {

        [EnumDescription("")]
        Supported = 1,

        [EnumDescription("(Experimental)")]
        Experimental = 2,

        [EnumDescription("(Deprecated)")]
        Deprecated = 3,
    }
}
