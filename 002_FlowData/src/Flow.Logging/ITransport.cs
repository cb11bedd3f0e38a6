/*
 * A sink that Logger passes each message to once the message has passed the level filter.
 */
namespace Flow.Logging
{
    public interface ITransport
    {
        void Write(Level level, string message);
    }
}
