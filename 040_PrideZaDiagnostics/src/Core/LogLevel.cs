namespace PrideZa.Diagnostics.Core
{
	/// <summary>
	/// Severity of a log message, lowest first, so a message is written when its level is at least
	/// the level required for its logger.
	/// </summary>
	public enum LogLevel
	{
		Trace,
		Debug,
		Info,
		Warning,
		Error,
		Critical
	}
}
