namespace PrideZa.Diagnostics.Core
{
	/// <summary>
	/// Marks an interface of structured log events: each method is one event, its level given by
	/// <see cref="IdeaLogAttribute"/>. The implementations write the events through loggers from
	/// <see cref="IdeaDiagnostics.GetLogger"/>.
	/// </summary>
	public interface IIdeaStructuredLogger
	{
	}
}
