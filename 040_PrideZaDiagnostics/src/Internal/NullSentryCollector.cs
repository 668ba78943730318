using System;
using System.Collections.Generic;
using PrideZa.Diagnostics.Core;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// The collector that reports nothing: used where no Sentry client runs, and in place of a
	/// collector whose initialization failed.
	/// </summary>
	public class NullSentryCollector : IIdeaSentryCollector
	{
		public void Init(string dsn, Func<Dictionary<string, string>> getGlobalTags, string environment, IIdeaDiagnosticsSettings settings)
		{
		}

		public void SetScopeTags(string clientId, Dictionary<string, string> tags)
		{
		}

		public void CaptureException(Exception exception, LogLevel level, string loggerName, string message)
		{
		}

		public void Dispose()
		{
		}
	}
}
