namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Receives Serilog's own diagnostic messages (a sink that fails, a bad template). They go to
	/// the debug output, never back into Serilog, so a failing sink cannot feed itself.
	/// </summary>
	internal class SerilogDiagnosticsLogger
	{
		public void LogSerilogDiagnosticsMessage(string message)
		{
			DebugOutputLogger.WriteLine("Serilog: " + message);
		}
	}
}
