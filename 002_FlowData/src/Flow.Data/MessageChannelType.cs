/*
 * Message channels are either System (1) or Retrieved (2).
 */
namespace Flow.Data
{
    public enum MessageChannelType
    {
        System = 1,
        Retrieved = 2,
    }
}
