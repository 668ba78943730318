using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using PrideZa.Analytics.Schema;
using PrideZa.Diagnostics.Internal;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// The process-wide entry to diagnostics. Loggers can be taken at any time; what they log
	/// before <see cref="Init(string, bool, string, bool, string, string, bool, string)"/> is kept
	/// and written once it runs. Disposing what Init returns shuts logging down again (messages
	/// are then kept until the next Init).
	/// </summary>
	public static class IdeaDiagnostics
	{
		private static readonly IdeaDiagnosticsImplementation implementation = new IdeaDiagnosticsImplementation();

		internal static IdeaDiagnosticsImplementation Implementation => implementation;

		/// <summary>
		/// A logger of the given name; without a name, the full name of the calling type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IIdeaLogger GetLogger(string loggerName = null, LoggerCreationOptions loggerCreationOptions = LoggerCreationOptions.Default)
		{
			if (loggerName == null)
			{
				loggerName = new StackFrame(1, false).GetMethod()?.DeclaringType?.FullName ?? "application";
			}

			return implementation.GetLogger(loggerName, loggerCreationOptions);
		}

		/// <summary>
		/// Starts logging to <paramref name="logToFileName"/> in LocalApplicationData\SYNELIN\Logs (and
		/// the console), error reports when a Sentry DSN is given, and user-event analytics.
		/// <paramref name="useIdeaPrefix"/> puts "Idea" before the file name;
		/// <paramref name="environmentType"/> becomes the global scope tag "idea.environment".
		/// Telemetry stays on this machine: the Sentry collector is the null one, the analytics
		/// reporter keeps its events, and the cross-platform sink's requests are answered locally.
		/// </summary>
		public static IDisposable Init(string logToFileName, bool logToConsole = false, string sentryDsn = null, bool logToGoogleAnalytics = false, string appName = null, string appId = null, bool useIdeaPrefix = false, string environmentType = null)
		{
			string fileName = useIdeaPrefix && !string.IsNullOrEmpty(logToFileName) ? "Idea" + logToFileName : logToFileName;
			implementation.Initialize(fileName, logToConsole, sentryDsn, logToGoogleAnalytics, appName, appId, false,
				new NullSentryCollector(), new LocalGoogleAnalyticsReporter(), new IdeaWindowsInformationGetter(), new IdeaCurrentUserInformationGetter(),
				new IdeaEnvironmentTypeProvider(), new IdeaDiagnosticsSettings(), new SessionIdProvider(), new NonSendingHttpMessageHandler());
			if (environmentType != null)
			{
				SetGlobalScopeTag("idea.environment", environmentType);
			}

			return implementation;
		}

		/// <summary>
		/// Init for callers that name the error-report default and the analytics client: Sentry runs
		/// only when error reports are sent by default, analytics unless the global client is
		/// skipped; <paramref name="environment"/> is the application name and environment tag,
		/// <paramref name="eventLoggerNamePrefix"/> the analytics application id.
		/// </summary>
		public static IDisposable Init(string logToFileName, string sentryDsn, bool isSendErrorReportsDefault, bool skipInitGlobalClient, string environment, string eventLoggerNamePrefix)
		{
			return Init(logToFileName, false, isSendErrorReportsDefault ? sentryDsn : null, !skipInitGlobalClient, environment, eventLoggerNamePrefix, environmentType: environment);
		}

		/// <summary>
		/// Sets a tag reported with every error and, for loggers with AddGlobalContext, with every
		/// message. Known keys (licence id and edition, user login, account id, session id, ...)
		/// also update the analytics identity and are logged when they change. A null value removes
		/// the tag.
		/// </summary>
		public static void SetGlobalScopeTag(string key, string value)
		{
			implementation.SetGlobalScopeTag(key, value);
		}
	}
}
