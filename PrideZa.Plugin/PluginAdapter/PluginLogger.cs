using System;
using PrideZa.Plugin;

namespace PrideZa.Diagnostics.PluginAdapter
{
	/// <summary>The log of a BIM link, written through a diagnostics logger.</summary>
	public class PluginLogger : IPluginLogger
	{
		// The link's messages are plain text: they go out as one literal property, so braces in them
		// are not read as a template.
		private const string Template = "{Message:l}";

		private readonly IIdeaLogger _logger;

		public PluginLogger(IIdeaLogger logger)
		{
			_logger = logger ?? throw new ArgumentNullException(nameof(logger));
		}

		/// <summary>A plugin logger over the diagnostics logger of the given name.</summary>
		public static IPluginLogger GetPluginLogger(string loggerName) => new PluginLogger(IdeaDiagnostics.GetLogger(loggerName));

		public void LogDebug(string message, Exception ex = null)
		{
			if (ex == null) _logger.LogDebug(Template, message);
			else _logger.LogDebug(Template, ex, message);
		}

		public void LogInformation(string message, Exception ex = null)
		{
			if (ex == null) _logger.LogInformation(Template, message);
			else _logger.LogInformation(Template, ex, message);
		}

		public void LogWarning(string message, Exception ex = null)
		{
			if (ex == null) _logger.LogWarning(Template, message);
			else _logger.LogWarning(Template, ex, message);
		}

		public void LogError(string message, Exception ex = null)
		{
			if (ex == null) _logger.LogError(Template, message);
			else _logger.LogError(Template, ex, message);
		}
	}
}
