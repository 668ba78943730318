using System;
using System.Collections.Generic;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Collects error reports for Sentry. Diagnostics initialize it with the DSN, hand it the
	/// process-wide scope tags, and pass it errors logged with an exception.
	/// </summary>
	public interface IIdeaSentryCollector : IDisposable
	{
		/// <summary>
		/// Starts the collector. <paramref name="getGlobalTags"/> is read before each report is sent,
		/// so tags set later still reach it.
		/// </summary>
		void Init(string dsn, Func<Dictionary<string, string>> getGlobalTags, string environment, IIdeaDiagnosticsSettings settings);

		void SetScopeTags(string clientId, Dictionary<string, string> tags);

		void CaptureException(Exception exception, LogLevel level, string loggerName, string message);
	}
}
