/*
 * Writes each entry to the console, prefixed with the local time to the second and the level name.
 */
using System;

namespace Flow.Logging.Transports
{
    public class ConsoleTransport : ITransport
    {
        public void Write(Level level, string message)
        {
            Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{level}] {message}");
        }
    }
}
