namespace PrideZa.Diagnostics
{
	/// <summary>Hands out loggers as <see cref="IdeaDiagnostics.GetLogger"/> does, for injection.</summary>
	public interface IIdeaLoggerFactory
	{
		IIdeaLogger GetLogger(string loggerName, LoggerCreationOptions loggerCreationOptions = LoggerCreationOptions.Default);
	}
}
