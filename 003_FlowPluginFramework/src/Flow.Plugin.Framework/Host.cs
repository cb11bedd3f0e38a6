/*
 * Process-wide shutdown state: SetShuttingdownFlag sets a flag that nothing here clears, and
 * RaiseShutdownEvent invokes Shutdown with null sender and args.
 */
using System;

namespace Flow.Plugin
{
    public static class Host
    {
        public static EventHandler Shutdown;

        public static bool ShuttingDown { get; private set; }
        public static void SetShuttingdownFlag()
        {
            ShuttingDown = true;
        }

        public static void RaiseShutdownEvent()
        {
            Shutdown?.Invoke(null, null);
        }
    }
}
