/*
 * Writes entries to the Windows event log under the given source, with the app name in front of
 * each message. On other operating systems it does nothing. Error and Warning map to their own
 * entry types, while Debug and Info both become Information.
 */
using System;
using System.Diagnostics;

namespace Flow.Logging.Transports
{
    public class WindowsEventLog : ITransport
    {
        private readonly string _source;
        private readonly string _appName;

        public WindowsEventLog(string source, string appName)
        {
            _source = source;
            _appName = appName;
        }

        public void Write(Level level, string message)
        {
            if (!OperatingSystem.IsWindows())
                return;

            EventLogEntryType type = level == Level.Error ? EventLogEntryType.Error : level == Level.Warning ? EventLogEntryType.Warning : EventLogEntryType.Information;
            EventLog.WriteEntry(_source, $"{_appName}: {message}", type);
        }
    }
}
