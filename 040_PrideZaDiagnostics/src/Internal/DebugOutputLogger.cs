/*
 * Writes messages through Trace, first making sure a DefaultTraceListener is registered so output
 * reaches the debugger, and swallowing any exception a listener throws.
 */
using System.Diagnostics;
using System.Linq;

namespace PrideZa.Diagnostics.Internal
{
    internal static class DebugOutputLogger
    {
        static DebugOutputLogger()
        {
            if (!Trace.Listeners.OfType<DefaultTraceListener>().Any())
            {
                Trace.Listeners.Add(new DefaultTraceListener());
            }
        }

        public static void WriteLine(string message)
        {
            try
            {
                Trace.WriteLine(message);
            }
            catch
            {
            }
        }

    }
}
