using PrideZa.Diagnostics.Core;

namespace PrideZa.Diagnostics.Hosting
{
	/// <summary>
	/// Base of the classes that implement a host's structured logger interfaces, named after the
	/// host. The derived class writes each structured event through loggers from
	/// <see cref="IdeaDiagnostics.GetLogger"/>.
	/// </summary>
	public abstract class IdeaLoggerBase : IIdeaStructuredLogger
	{
		protected IdeaLoggerBase(string hostName)
		{
			HostName = hostName;
		}

		public string HostName { get; }
	}
}
