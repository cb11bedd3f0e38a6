/*
 * A process-wide logger. Any message below the static Level threshold (Info unless it is changed)
 * is dropped. Every other message goes to each registered transport in list order, under a lock on
 * the Transports list.
 */
using System.Collections.Generic;

namespace Flow.Logging
{
    public static class Logger
    {
        public static Level Level { get; set; } = Level.Info;

        public static List<ITransport> Transports { get; } = new List<ITransport>();

        public static void LogDebug(string message) => Log(Level.Debug, message);

        public static void LogInfo(string message) => Log(Level.Info, message);

        public static void LogWarning(string message) => Log(Level.Warning, message);

        public static void LogError(string message) => Log(Level.Error, message);

        private static void Log(Level level, string message)
        {
            if (level < Level)
                return;

            // Code that changes Transports should take the same lock, because a change during this
            // loop makes the foreach throw; an exception from one transport also ends the loop, so
            // the later transports miss that message.
            lock (Transports)
            {
                foreach (ITransport transport in Transports)
                    transport.Write(level, message);
            }
        }
    }
}
