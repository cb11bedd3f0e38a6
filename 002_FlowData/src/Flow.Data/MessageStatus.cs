/*
 * Message states Compiling, Compiled, Processed and Failed, numbered 1 to 4.
 */
namespace Flow.Data
{
    public enum MessageStatus
    {

        Compiling = 1,
        Compiled = 2,
        Processed = 3,
        Failed = 4,
    }
}
