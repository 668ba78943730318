/*
 * Holds the process-wide diagnostics state behind a logging facade. Initialize gathers machine,
 * process and user facts, may start a Sentry collector, builds two Serilog loggers (one for local
 * sinks, one for a Seq sink), may set up a Google Analytics reporter, and then replays log items
 * cached before startup. Loggers handed out by GetLogger are bound to this object. Two static
 * locks guard the shared state: dataLock for configuration, identifiers and tags, and loggingLock
 * for swapping the loggers and the cache. SetGlobalScopeTag keeps identifiers, Sentry tags and
 * analytics dimensions in step. Dispose detaches and releases the sinks and installs a fresh
 * cache.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Destructurama;
using PrideZa.Analytics.Schema;
using PrideZa.Diagnostics.Core;
using PrideZa.Diagnostics.Extensions;
using PrideZa.Diagnostics.Internal;
using PrideZa.FileLocking;
using Serilog;
using Serilog.Core;
using Serilog.Debugging;
using Serilog.Enrichers.Span;
using Serilog.Events;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// Owns the diagnostics sinks and the identifiers attached to them. Initialize sets them up and
	/// Dispose undoes it; because Dispose resets the initialized flag and restores a cache, another
	/// Initialize can follow.
	/// </summary>
	public class IdeaDiagnosticsImplementation : ILicenseIdGetter, IDisposable
	{
		public static readonly string TestingMeasurementId = "<GA_TESTING_MEASUREMENT_ID>";

		public static readonly string ProductionMeasurementId = "<GA_PRODUCTION_MEASUREMENT_ID>";

		public static readonly string TestingGAEndPointUri = "https://staging.sgtm.telemetry.example/collect";

		public static readonly string ProductionGAEndPointUri = "https://sgtm.telemetry.example/collect";

		/// <summary>
		/// Static, so it is shared by every instance; guards settings, identifiers, Sentry tags,
		/// app modes and the performance transaction list.
		/// </summary>
		private static readonly object dataLock = new object();

		/// <summary>
		/// Static lock around swapping the Serilog loggers and the cache, and around reading the
		/// logger reference count. Where both locks are taken, dataLock comes first, as in
		/// Initialize and Dispose.
		/// </summary>
		private static readonly object loggingLock = new object();

		/// <summary>
		/// File sink layout; it includes TraceId, which the span enricher supplies on the first
		/// logger.
		/// </summary>
		private static readonly string serilogFormat = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} ({ProcessId}-{ThreadId}) [{Operation}][{TraceId}] [{Level}] {Message:lj}{NewLine}{Exception}";

		/// <summary>
		/// Console and debugger layout: the file layout without the TraceId segment.
		/// </summary>
		private static readonly string shortSerilogFormat = "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} ({ProcessId}-{ThreadId}) [{Operation}] [{Level}] {Message:lj}{NewLine}{Exception}";

		/// <summary>
		/// Set at the end of every Initialize, even a skipped secondary one, and cleared at the end
		/// of Dispose.
		/// </summary>
		private bool initialized;

		/// <summary>
		/// Set once the Sentry collector and its scope tags are in place; Dispose does not clear
		/// it.
		/// </summary>
		private bool sentryInitialized;

		private IIdeaSentryCollector ideaSentryCollector;

		private Logger globalSerilogLogger;

		/// <summary>
		/// Count of logging operations in flight, raised and lowered by the two methods below.
		/// Dispose waits a bounded time for it to reach zero before disposing the loggers.
		/// </summary>
		private int globalSerilogLoggerReferenceCount;

		private Logger globalCrossPlatformSerilogLogger;

		private IIdeaGoogleAnalyticsReporter ideaGoogleAnalyticsReporter;

		private string machineName;

		private string clientId;

		private string ideaLicenseId;

		private string ideaLicenseEdition;

		private string ideaUserName;

		private string hardwareId;

		private int processId;

		private string applicationName;

		private int parentProcessId;

		private string parentProcessName;

		private string ideaTestType;

		private string ideaTestCase;

		private string applicationVersionStr;

		private string localeStr;

		private string environmentTypeStr;

		private string appModeStr;

		/// <summary>
		/// Tags returned through GetGlobalTagsBeforeSend. SetGlobalScopeTag and the app-mode
		/// refresh fill them, and Dispose clears them.
		/// </summary>
		private IdeaSentryScopeData globalSentryScope = new IdeaSentryScopeData();

		/// <summary>
		/// Shared by both Serilog loggers. It starts at Information, and Initialize lowers it to
		/// Verbose.
		/// </summary>
		private LoggingLevelSwitch serilogLevelSwitch = new LoggingLevelSwitch(LogEventLevel.Information);

		/// <summary>
		/// Minimum gap between two reads of the app-mode source. Example: after a read at 8000 ms,
		/// a call at 12000 ms reuses the old list and a call at 13000 ms reads again.
		/// </summary>
		internal const long AppModesRefreshIntervalMs = 5000L;

		/// <summary>
		/// Sentinel for appModesReadAtMs meaning the source has not been read yet, which makes the
		/// next refresh due at once.
		/// </summary>
		private const long AppModesNotRead = long.MinValue;

		/// <summary>
		/// Supplier of app modes as key/value pairs. A null source disables refreshing and leaves
		/// the last published list in place.
		/// </summary>
		private volatile Func<IReadOnlyList<KeyValuePair<string, string>>> appModesSource;

		/// <summary>
		/// Last array published by RefreshAppModes. It is null until a read succeeds, or when the
		/// source returned null.
		/// </summary>
		private volatile IReadOnlyList<KeyValuePair<string, string>> appModes;

		/// <summary>
		/// Monotonic milliseconds derived from Stopwatch ticks; settable so the refresh interval
		/// can be driven from outside. Example: 50,000,000 ticks at 10,000,000 ticks per second
		/// give 5000 ms.
		/// </summary>
		internal Func<long> NowMs { get; set; } = () => Stopwatch.GetTimestamp() * 1000 / Stopwatch.Frequency;


		/// <summary>
		/// Time of the last read attempt in NowMs units. It is written with Interlocked so the
		/// unlocked pre-check in RefreshAppModes reads a whole 64-bit value.
		/// </summary>
		private long appModesReadAtMs = AppModesNotRead;

		private string userAccountId;

		private string sessionId;

		private IIdeaLogger ideaLogger;

		private IIdeaLogger ideaPerformanceLogger;

		private IIdeaDiagnosticsSettings ideaDiagnosticsSettings;

		private IIdeaEnvironmentTypeProvider ideaEnvironmentTypeProvider;

		private ISessionIdProvider ideaSessionIdProvider;

		/// <summary>
		/// Open transactions, matched by slug for tagging and cancelling and by Id for removal;
		/// accessed only under dataLock.
		/// </summary>
		private List<IPerformanceTransaction> activePerformanceTransactions = new List<IPerformanceTransaction>();

		/// <summary>
		/// Cache of log items produced while no loggers are live; exposed through IdeaCache and
		/// swapped in Initialize and Dispose.
		/// </summary>
		private IdeaCache cache = new IdeaCache();

		/// <summary>
		/// Computed by Dispose from the environment type; it is true only for development and
		/// internal-testing.
		/// </summary>
		private bool useDebugOutput;

		private bool outOfProcess;

		/// <summary>
		/// Receiver of Serilog's SelfLog messages; Dispose nulls it, which turns the SelfLog
		/// callback into a no-op.
		/// </summary>
		private SerilogDiagnosticsLogger serilogDiagnosticsLogger;

		internal object LoggingLock => loggingLock;

		internal IIdeaSentryCollector SentryCollector => ideaSentryCollector;

		internal Logger SerilogLogger => globalSerilogLogger;

		/// <summary>
		/// Not atomic on its own; Dispose reads the count inside loggingLock.
		/// </summary>
		internal void IncrementSeriloggerRefCount()
		{
			globalSerilogLoggerReferenceCount++;
		}

		internal void DecrementSeriloggerRefCount()
		{
			globalSerilogLoggerReferenceCount--;
		}

		internal Logger CrossPlatformSerilogLogger => globalCrossPlatformSerilogLogger;

		internal IIdeaGoogleAnalyticsReporter GoogleAnalyticsReporter => ideaGoogleAnalyticsReporter;

		/// <summary>
		/// Throws while no reporter is held, which is before an analytics-enabled Initialize or
		/// after Dispose.
		/// </summary>
		internal string GoogleAnalyticsApplicationName => ideaGoogleAnalyticsReporter.ApplicationName;

		internal string GoogleAnalyticsApplicationId => ideaGoogleAnalyticsReporter.ApplicationId;

		internal string MachineName => machineName;

		internal string ClientId => clientId;

		/// <summary>
		/// Returns null when there is no session id provider. Otherwise it asks the provider for
		/// its current id, and if that differs from the cached field, passes it to
		/// IdeaDiagnostics.SetGlobalScopeTag under the session.id key. The value returned is the
		/// cached field.
		/// </summary>
		internal string SessionId
		{
			get
			{
				if (ideaSessionIdProvider != null)
				{
					string providerSessionId = ideaSessionIdProvider.GetSessionId();
					if (sessionId != providerSessionId)
					{
						IdeaDiagnostics.SetGlobalScopeTag("session.id", providerSessionId);
					}

					return sessionId;
				}

				return null;
			}
		}

		internal string IdeaLicenseId => ideaLicenseId;

		internal string IdeaLicenseEdition => ideaLicenseEdition;

		internal string IdeaUserName => ideaUserName;

		internal string HardwareId => hardwareId;

		internal string ApplicationName => applicationName;

		internal int ProcessId => processId;

		internal int ParentProcessId => parentProcessId;

		internal string ParentProcessName => parentProcessName;

		internal string IdeaTestType => ideaTestType;

		internal string IdeaTestCase => ideaTestCase;

		internal string ApplicationVersionStr => applicationVersionStr;

		internal string LocaleStr => localeStr;

		internal string UserAccountId => userAccountId;

		internal string EnvironmentTypeStr => environmentTypeStr;

		internal string AppModeStr => appModeStr;

		/// <summary>
		/// Each read may trigger a refresh, so two reads can return different lists. The refresh is
		/// skipped when the calling thread holds either lock.
		/// </summary>
		internal IReadOnlyList<KeyValuePair<string, string>> AppModes
		{
			get
			{
				RefreshAppModes();
				return appModes;
			}
		}

		/// <summary>
		/// Swapping the source resets the read time to the sentinel, so the refresh after the lock
		/// is released reads the new source at once. Passing null stops refreshing, and the last
		/// list and tag stay as they were.
		/// </summary>
		public void SetAppModesSource(Func<IReadOnlyList<KeyValuePair<string, string>>> source)
		{
			lock (dataLock)
			{
				appModesSource = source;
				Interlocked.Exchange(ref appModesReadAtMs, AppModesNotRead);
			}

			RefreshAppModes();
		}

		/// <summary>
		/// Double-checked refresh that calls the source outside the locks. It runs an unlocked
		/// check, then a locked re-check that stamps the read time, then the call itself, then a
		/// locked publish of the list and of the idea.app.modes tag.
		/// </summary>
		private void RefreshAppModes()
		{
			// Returns early when this thread already holds dataLock or loggingLock, so the source
			// never runs inside either lock. It also returns early when the interval has not
			// passed.
			if (Monitor.IsEntered(dataLock) || Monitor.IsEntered(loggingLock) || !IsAppModesRefreshDue(appModesSource, NowMs()))
			{
				return;
			}

			Func<IReadOnlyList<KeyValuePair<string, string>>> source;
			IReadOnlyList<KeyValuePair<string, string>> modes;
			lock (dataLock)
			{
				source = appModesSource;
				long now = NowMs();
				if (!IsAppModesRefreshDue(source, now))
				{
					return;
				}

				// The read time is stamped before the source is called, so concurrent callers see
				// the refresh as not due and skip it. A failed call also waits a full interval
				// before the next try.
				Interlocked.Exchange(ref appModesReadAtMs, now);
			}

			try
			{
				// Copies the returned list into an array; a null result stays null.
				modes = source()?.ToArray();
			}
			catch (Exception)
			{
				// A throwing source leaves the previous list and tag unchanged.
				return;
			}

			lock (dataLock)
			{
				// Drops the result if SetAppModesSource replaced the source during the read, so an
				// old source cannot overwrite the new one's data.
				if (appModesSource != source)
				{
					return;
				}

				appModes = modes;
				// Joins the pairs as key=value separated by semicolons, so (a,1),(b,2) gives
				// a=1;b=2. ToSentryTagValue shortens the result past 200 characters, and a null
				// list sets a null tag.
				globalSentryScope.SetTag("idea.app.modes", modes == null ? null : ToSentryTagValue(string.Join(";", modes.Select((KeyValuePair<string, string> c) => c.Key + "=" + c.Value))));
			}
		}

		/// <summary>
		/// Due only when a source exists and it was either never read or read at least the interval
		/// ago.
		/// </summary>
		private bool IsAppModesRefreshDue(Func<IReadOnlyList<KeyValuePair<string, string>>> source, long now)
		{
			long readAtMs = Interlocked.Read(ref appModesReadAtMs);
			return source != null && (readAtMs == AppModesNotRead || now - readAtMs >= AppModesRefreshIntervalMs);
		}

		/// <summary>
		/// Prefixes AppMode and upper-cases the first character, so theme becomes AppModeTheme. The
		/// key must be non-empty, because indexing an empty string throws.
		/// </summary>
		internal static string ToSeqPropertyName(string componentKey)
		{
			return "AppMode" + char.ToUpperInvariant(componentKey[0]) + componentKey.Substring(1);
		}

		/// <summary>
		/// Values of up to 200 characters, and null, pass through unchanged. Longer values keep a
		/// prefix and end with # plus an eight-digit hex hash of the whole value, giving exactly
		/// 200 characters. Distinct long values with the same prefix still usually differ. Example:
		/// a 250-character value keeps its first 191 characters and appends the 9-character suffix.
		/// </summary>
		internal static string ToSentryTagValue(string value)
		{
			if (value == null || value.Length <= 200)
			{
				return value;
			}

			uint hash = 2166136261u;
			foreach (char c in value)
			{
				// Each character is XOR-ed into the running value, which is then multiplied by a
				// fixed constant; uint keeps the result to 32 bits.
				hash = (hash ^ c) * 16777619;
			}

			string suffix = "#" + hash.ToString("x8");
			return value.Substring(0, 200 - suffix.Length) + suffix;
		}

		/// <summary>
		/// Throws if read before Initialize has stored the environment type provider.
		/// </summary>
		internal bool PipelineBuild => ideaEnvironmentTypeProvider.RunningPipelineBuild();

		public IIdeaDiagnosticsSettings IdeaDiagnosticsSettings => ideaDiagnosticsSettings;

		public IIdeaEnvironmentTypeProvider IdeaEnvironmentTypeProvider => ideaEnvironmentTypeProvider;

		public IdeaCache IdeaCache => cache;

		public bool UsedDebugOutput => useDebugOutput;

		/// <summary>
		/// Gathers process facts outside dataLock and does the rest inside it, in order: Sentry,
		/// the two Serilog loggers, the analytics reporter, and finally the replay of cached items
		/// into the new loggers. A lookup that throws is logged as a warning and leaves its field
		/// unset. perProcessLogFile switches to a log file named per process id.
		/// </summary>
		public void Initialize(string logToFileName, bool logToConsole, string sentryDsn, bool logToGoogleAnalytics, string applicationName, string applicationId, bool outOfProcess, IIdeaSentryCollector ideaSentryCollector, IIdeaGoogleAnalyticsReporter ideaGoogleAnalyticsReporter, IIdeaWindowsInformationGetter ideaWindowsVersionGetter, IIdeaCurrentUserInformationGetter ideaCurrentUserInformationGetter, IIdeaEnvironmentTypeProvider ideaEnvironmentTypeProvider, IIdeaDiagnosticsSettings ideaDiagnosticsSettings, ISessionIdProvider ideaSessionIdProvider, HttpMessageHandler httpMessageHandler, bool perProcessLogFile = false)
		{
			ideaLogger = IdeaDiagnostics.GetLogger("diagnostics.internal", LoggerCreationOptions.Standard_Logger);
			// Same logger name as above but with cross-platform options; this one carries the init
			// timing transactions.
			ideaPerformanceLogger = IdeaDiagnostics.GetLogger("diagnostics.internal", LoggerCreationOptions.CrossPlatform_Active_Logger);
			this.ideaDiagnosticsSettings = ideaDiagnosticsSettings;
			this.ideaEnvironmentTypeProvider = ideaEnvironmentTypeProvider;
			this.ideaSessionIdProvider = ideaSessionIdProvider;
			// Null arguments print as null and other values are quoted, so an empty string shows
			// as two quotes.
			ideaLogger.LogDebug("Initialize() started, logToFileName = " + ((logToFileName == null) ? "null" : ("\"" + logToFileName + "\"")) + ", logToConsole = " + logToConsole + ", sentryDsn = " + ((sentryDsn == null) ? "null" : ("\"" + sentryDsn + "\"")) + ", logToGoogleAnalytics = " + logToGoogleAnalytics + ", applicationName = " + ((applicationName == null) ? "null" : ("\"" + applicationName + "\"")) + ", applicationId = " + ((applicationId == null) ? "null" : ("\"" + applicationId + "\"")) + $", processId = {Process.GetCurrentProcess().Id}.");
			// Disposed in the finally block, so the timing ends even when initialization throws.
			IPerformanceTransaction performanceTransaction = ideaPerformanceLogger.StartPerformanceTransaction("diagnostics.init");
			try
			{
				processId = Process.GetCurrentProcess().Id;
				// The Windows getter is consulted only when no name was passed; if it throws, the
				// passed null or empty value is kept.
				if (string.IsNullOrEmpty(applicationName))
				{
					try
					{
						applicationName = ideaWindowsVersionGetter.GetApplicationName();
					}
					catch (Exception ex)
					{
						ideaLogger.LogWarning("Determining the current process name failed with error ", ex);
					}
				}

				this.applicationName = applicationName;
				string[] commandLineArgs = Environment.GetCommandLineArgs();
				try
				{
					// An InvalidOperationException while reading the parent's Id or ProcessName
					// resets both to 0 and null. Any other failure, such as a null parent, is only
					// logged.
					Process parentProcess = Process.GetCurrentProcess().GetParentProcess();
					try
					{
						parentProcessId = parentProcess.Id;
						parentProcessName = parentProcess.ProcessName;
					}
					catch (InvalidOperationException)
					{
						parentProcessId = 0;
						parentProcessName = null;
					}
				}
				catch (Exception ex)
				{
					ideaLogger.LogDebug("Getting of the parent process failed", ex);
				}

				// Display forms for the log line: missing values print as n/a, and a parent id of
				// 0 counts as unknown.
				string applicationNameText = ((applicationName == null) ? "n/a" : ("'" + applicationName + "'"));
				object parentProcessIdText = ((parentProcessId != 0) ? ((object)parentProcessId) : ((object)"n/a"));
				string parentProcessNameText = ((parentProcessName != null) ? ("'" + parentProcessName + "', ") : "n/a");
				ideaLogger.LogInformation("Initializing diagnostics for the process: processId = {ProcessId}, applicationName = {ApplicationName}, command line = '{ProcessCommandLine}', parentProcessId = {ParentProcessId}, parentProcessName = {ParentProcessName}, pipelineBuild = {PipelineBuild}", processId, applicationNameText, string.Join(", ", commandLineArgs), parentProcessIdText, parentProcessNameText, PipelineBuild);
				// Test type and case are read from the environment here and can later be replaced
				// through SetGlobalScopeTag.
				ideaTestType = Environment.GetEnvironmentVariable("IDEA_TEST_TYPE");
				ideaTestCase = Environment.GetEnvironmentVariable("IDEA_TEST_CASE");
				if (ideaTestType != null)
				{
					ideaLogger.LogInformation("Running under test {TestType}, test case name is {TestCase}", ideaTestType, (ideaTestCase != null) ? ideaTestCase : "null");
				}

				lock (dataLock)
				{
					// The only skip: already initialized, and both the earlier call and this one
					// are out of process. Any other repeat runs the whole block below with the new
					// arguments.
					if (initialized && this.outOfProcess && outOfProcess)
					{
						ideaLogger.LogInformation("Secondary initialization in the same process, current init attributes are ignored.");
					}
					else
					{
						this.outOfProcess = outOfProcess;
						environmentTypeStr = ideaCurrentUserInformationGetter.GetIdeaEnvironmentTypeString();
						appModeStr = PreviewMode.ReportedAppMode(ideaCurrentUserInformationGetter.IsIdeaPreviewModeEnabled());
						try
						{
							clientId = ideaCurrentUserInformationGetter.GetUniqueUserIdentifier();
						}
						catch (Exception ex)
						{
							ideaLogger.LogWarning("Determining the unique client id value failed with error", ex);
						}

						try
						{
							localeStr = ideaWindowsVersionGetter.GetCurrentThreadUILocale();
						}
						catch (Exception ex)
						{
							ideaLogger.LogWarning("Determining the current thread locale failed with error ", ex);
						}

						// These stay 0 when the memory query fails, and 0 suppresses the matching
						// tag below.
						ulong totalPhysKb = 0uL;
						ulong totalPageFileKb = 0uL;
						try
						{
							ideaWindowsVersionGetter.GetSystemMemoryInfo(out var _, out totalPhysKb, out var _, out totalPageFileKb, out var _);
						}
						catch (Exception ex)
						{
							ideaLogger.LogWarning("Determining the physical and page file memory sizes failed with error ", ex);
						}

						try
						{
							machineName = ideaWindowsVersionGetter.GetMachineName();
							ideaLogger.LogInformation("Machine name is '{Machine}'", machineName);
						}
						catch (Exception ex)
						{
							ideaLogger.LogWarning("Determining the device name failed with error ", ex);
						}

						Version version = null;
						try
						{
							version = ideaWindowsVersionGetter.GetApplicationVersion();
							if (version != null)
							{
								applicationVersionStr = version.ToString();
								ideaLogger.LogInformation("Application version is {AppVersion}", applicationVersionStr);
							}
							else
							{
								ideaLogger.LogInformation("Application version could not be detected");
							}
						}
						catch (Exception ex)
						{
							ideaLogger.LogWarning("Could not determine the current application version with error ", ex);
						}

						// Sentry is set up only for a non-empty DSN. Otherwise ideaSentryCollector
						// keeps its previous value, which is null on a first run or after Dispose.
						if (!string.IsNullOrEmpty(sentryDsn))
						{
							ideaLogger.LogDebug("Initializing Sentry.");
							using (ideaPerformanceLogger.StartPerformanceTransaction("diagnostics.init.sentry"))
							{
								try
								{
									// GetGlobalTagsBeforeSend is passed as a callback; it
									// refreshes app modes and returns a copy of the global tags.
									ideaSentryCollector.Init(sentryDsn, GetGlobalTagsBeforeSend, environmentTypeStr, ideaDiagnosticsSettings);
									this.ideaSentryCollector = ideaSentryCollector;
								}
								catch (Exception ex)
								{
									ideaLogger.LogWarning("Initialization of Sentry failed", ex);
									// A failed Init swaps in a null collector, so the field still
									// has a target and the tags below are set on it.
									this.ideaSentryCollector = new NullSentryCollector();
								}

								// These device tags go to the collector directly with the client
								// id and are kept apart from globalSentryScope.
								IdeaSentryScopeData ideaSentryScopeData = new IdeaSentryScopeData();
								if (localeStr != null)
								{
									ideaSentryScopeData.SetTag("device.locale", localeStr);
								}

								if (machineName != null)
								{
									ideaSentryScopeData.SetTag("device.name", machineName);
								}

								ideaSentryScopeData.SetTag("idea.app.mode", appModeStr);
								try
								{
									ideaSentryScopeData.SetTag("device.username", ideaCurrentUserInformationGetter.GetUserName());
								}
								catch (Exception ex)
								{
									ideaLogger.LogWarning("Determining the device user name failed with error ", ex);
								}

								if (totalPhysKb != 0L)
								{
									// Sizes arrive in KiB and integer division gives whole MiB, so
									// 16,777,216 KB becomes 16384 MB.
									ideaSentryScopeData.SetTag("idea.ram.total", $"{totalPhysKb / 1024} MB");
								}

								if (totalPageFileKb != 0L)
								{
									ideaSentryScopeData.SetTag("idea.swap.total", $"{totalPageFileKb / 1024} MB");
								}

								this.ideaSentryCollector.SetScopeTags(clientId, ideaSentryScopeData.Tags);
								sentryInitialized = true;
							}
						}

						using (IPerformanceTransaction serilogInitTransaction = ideaPerformanceLogger.StartPerformanceTransaction("diagnostics.init.serilog"))
						{
							try
							{
								ideaLogger.LogDebug("Initializing Serilog.");
								// Lowered to Verbose, so each sink's own minimum decides what is
								// written: Verbose for console, file and debugger, Debug for Seq.
								serilogLevelSwitch.MinimumLevel = LogEventLevel.Verbose;
								LoggerConfiguration config = new LoggerConfiguration().MinimumLevel.ControlledBy(serilogLevelSwitch).Enrich.WithProcessId()
									.Enrich.WithThreadId()
									.Enrich.WithSpan()
									.Enrich.FromLogContext()
									.Enrich.WithProperty("Operation", "")
									.Destructure.UsingAttributes();
								// Adds job and project properties read from the environment;
								// applied to both loggers.
								config = EnrichWithPrefectContext(config);
								if (logToConsole)
								{
									ideaLogger.LogDebug("Activating console logging.");
									config = config.WriteTo.Console(LogEventLevel.Verbose, shortSerilogFormat);
								}

								if (!string.IsNullOrEmpty(logToFileName))
								{
									// Creates the log directory if it is missing. A failure here
									// skips the rest of the Serilog setup through the catch below.
									string logDirectoryPath = ideaDiagnosticsSettings.GetLogDirectoryPath();
									if (!Directory.Exists(logDirectoryPath))
									{
										Directory.CreateDirectory(logDirectoryPath);
									}

									string logFileName = logToFileName;
									if (perProcessLogFile)
									{
										// Per-process mode names the file after the process id. It
										// also asks PerProcessLogFile to delete stale files with
										// the same base name, judged against the current UTC time
										// and its retention period. A failed deletion is logged
										// and setup continues.
										logFileName = PerProcessLogFile.GetFileName(logToFileName, processId);
										try
										{
											int deletedCount = PerProcessLogFile.DeleteStale(logDirectoryPath, logToFileName, DateTime.UtcNow, PerProcessLogFile.RetentionPeriod);
											ideaLogger.LogDebug($"Deleted {deletedCount} stale per-process log file(s) of \"{logToFileName}\".");
										}
										catch (Exception ex)
										{
											ideaLogger.LogWarning("Deleting stale per-process log files failed.", ex);
										}
									}

									string logFilePath = System.IO.Path.Combine(logDirectoryPath, logFileName);
									ideaLogger.LogDebug("Activating rolling file logging to \"" + logFilePath + "\".");
									// The limit is 512 KiB per file, or 8 MiB when the default
									// level is Trace. With rolling on size and four files
									// retained, disk use stays near 2 MiB, or 32 MiB at Trace.
									long fileSizeLimitBytes = 524288L;
									if (this.ideaDiagnosticsSettings.DefaultLogLevel == LogLevel.Trace)
									{
										fileSizeLimitBytes = 8388608L;
									}

									// shared: true lets several processes write to the same file,
									// and with buffering off each event is written as it is
									// logged.
									config = config.WriteTo.File(logFilePath, LogEventLevel.Verbose, serilogFormat, null, fileSizeLimitBytes, null, buffered: false, shared: true, flushToDiskInterval: null, RollingInterval.Infinite, rollOnFileSizeLimit: true, retainedFileCountLimit: 4);
								}

								if (this.ideaDiagnosticsSettings.DebugViewActive)
								{
									config = config.WriteTo.Debug(LogEventLevel.Verbose, shortSerilogFormat);
								}

								// The local logger is assigned before the Seq logger is built, so
								// if the Seq setup throws, this logger stays live while the
								// cross-platform logger stays unset.
								globalSerilogLogger = config.CreateLogger();
								// Second logger, for the Seq sink: same level switch and
								// enrichers, but without the span enricher or any local sink.
								LoggerConfiguration loggerConfiguration = new LoggerConfiguration().MinimumLevel.ControlledBy(serilogLevelSwitch).Enrich.WithProcessId()
									.Enrich.WithThreadId()
									.Enrich.FromLogContext()
									.Enrich.WithProperty("Operation", "")
									.Destructure.UsingAttributes();
								loggerConfiguration = EnrichWithPrefectContext(loggerConfiguration);
								string requestUri = null;
								string seqApiKey = null;
								// Only the exact value production selects the production server
								// and key; any other value, null included, selects staging.
								if (environmentTypeStr == "production")
								{
									requestUri = "https://seq.telemetry.example:5341/";
									seqApiKey = "<SEQ_PRODUCTION_API_KEY>";
								}
								else
								{
									requestUri = "https://staging.seq.telemetry.example:5341/";
									seqApiKey = "<SEQ_STAGING_API_KEY>";
								}

								// Seq sink at a Debug minimum; the caller's httpMessageHandler is
								// passed through to it.
								loggerConfiguration.WriteTo.IdeaSeq(requestUri, seqApiKey, LogEventLevel.Debug, 200, null, 262144L, 10000, null, httpMessageHandler);
								globalCrossPlatformSerilogLogger = loggerConfiguration.CreateLogger();
								serilogDiagnosticsLogger = new SerilogDiagnosticsLogger();
								// Routes Serilog's internal error messages to
								// serilogDiagnosticsLogger; the null check makes the callback a
								// no-op after Dispose clears that field.
								SelfLog.Enable(delegate(string message)
								{
									if (serilogDiagnosticsLogger != null)
									{
										serilogDiagnosticsLogger.LogSerilogDiagnosticsMessage(message);
									}
								});
							}
							catch (Exception ex)
							{
								ideaLogger.LogWarning("File logging initialization failed with error ", ex);
								// Cancels the Serilog timing; any logger assigned before the
								// failure stays in use.
								serilogInitTransaction.Cancel();
							}
						}

						// The reporter is kept only when analytics is requested; otherwise the
						// field keeps its previous value.
						if (logToGoogleAnalytics)
						{
							this.ideaGoogleAnalyticsReporter = ideaGoogleAnalyticsReporter;
							if (localeStr != null)
							{
								ideaGoogleAnalyticsReporter.UserLanguage = localeStr;
							}

							ideaGoogleAnalyticsReporter.ApplicationName = applicationName;
							ideaGoogleAnalyticsReporter.ApplicationId = applicationId;
							// A new dictionary replaces any earlier one, so dimensions set before
							// this point are dropped. Slots used here and in SetGlobalScopeTag: 1
							// license id, 2 environment type, 3 Windows version, 4 license
							// edition, 15 user account id.
							ideaGoogleAnalyticsReporter.CustomDimensions = new Dictionary<int, string>();
							ideaGoogleAnalyticsReporter.CustomDimensions[2] = environmentTypeStr;
							// Endpoint and measurement id come from the settings, chosen by the
							// same production test as the Seq server.
							if (environmentTypeStr == "production")
							{
								this.ideaGoogleAnalyticsReporter.EndPointUri = ideaDiagnosticsSettings.ProductionGAEndPointUri;
								this.ideaGoogleAnalyticsReporter.MeasurementId = ideaDiagnosticsSettings.ProductionGAMeasurementId;
							}
							else
							{
								this.ideaGoogleAnalyticsReporter.EndPointUri = ideaDiagnosticsSettings.TestingGAEndPointUri;
								this.ideaGoogleAnalyticsReporter.MeasurementId = ideaDiagnosticsSettings.TestingGAMeasurementId;
							}

							if (clientId != null)
							{
								ideaGoogleAnalyticsReporter.ClientId = clientId;
							}

							if (ideaSessionIdProvider != null)
							{
								// Reads the SessionId property, which may forward a changed
								// provider id to the global tags before returning the cached
								// field.
								ideaGoogleAnalyticsReporter.SessionId = SessionId;
							}

							Version windowsVersion = null;
							try
							{
								windowsVersion = ideaWindowsVersionGetter.GetWindowsVersion().Version;
							}
							catch (Exception ex)
							{
								ideaLogger.LogWarning("Could not determine the Windows version with error ", ex);
							}

							if (windowsVersion != null)
							{
								// Example: Windows 10.0.19045 gives Windows/10.0.19045.
								ideaGoogleAnalyticsReporter.CustomDimensions[3] = $"Windows/{windowsVersion.Major}.{windowsVersion.Minor}.{windowsVersion.Build}";
							}

							if (applicationVersionStr != null)
							{
								ideaGoogleAnalyticsReporter.ApplicationVersion = applicationVersionStr;
							}

							if (windowsVersion != null && version != null)
							{
								ideaGoogleAnalyticsReporter.UserAgent = $"PrideZa/{version} (Windows NT {windowsVersion.Major}.{windowsVersion.Minor})";
							}
						}

						lock (loggingLock)
						{
							// The cache is detached before its items are replayed (a repeat
							// initialization without Dispose finds none). From here on
							// the field stays null while the loggers are live, until Dispose
							// installs a fresh cache.
							IdeaCache ideaCache = cache;
							cache = null;
							// Replays through this instance, whose loggers were just set;
							// loggingLock keeps other logger swaps out during the replay.
							ideaCache?.LogCachedLogItems(this);
						}

						ideaLogger.LogDebug("Initialize() end.");
					}
				}

				// Set outside dataLock, including after a skipped secondary initialization.
				initialized = true;
			}
			finally
			{
				performanceTransaction?.Dispose();
			}
		}

		/// <summary>
		/// Detaches the analytics reporter, then the Sentry collector, then the Serilog loggers,
		/// each under dataLock. The reporter and collector are flushed or disposed after the lock
		/// is released, and the loggers inside it. With disposing false, fields are detached and
		/// the cache restored, but nothing is flushed or disposed. ideaLogger is null if Initialize
		/// never ran.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			ideaLogger?.LogDebug("Dispose() start.");
			IIdeaGoogleAnalyticsReporter ideaGoogleAnalyticsReporter = null;
			lock (dataLock)
			{
				ideaLogger?.LogDebug("Deactivating GA reporter.");
				ideaGoogleAnalyticsReporter = this.ideaGoogleAnalyticsReporter;
				this.ideaGoogleAnalyticsReporter = null;
			}

			// Flush runs after the lock is released, so other dataLock users are not held while it
			// runs.
			if (ideaGoogleAnalyticsReporter != null && disposing)
			{
				ideaLogger?.LogDebug("Flushing GA reporter.");
				ideaGoogleAnalyticsReporter.Flush();
				ideaGoogleAnalyticsReporter = null;
				ideaLogger?.LogDebug("GA reporter disposed.");
			}

			IIdeaSentryCollector ideaSentryCollector = null;
			lock (dataLock)
			{
				ideaLogger?.LogDebug("Deactivating Sentry collector.");
				ideaSentryCollector = this.ideaSentryCollector;
				this.ideaSentryCollector = null;
				// Clears the global tags, including the app-mode tag, which the next due refresh
				// writes again.
				globalSentryScope.Tags.Clear();
				if (serilogDiagnosticsLogger != null)
				{
					ideaLogger?.LogDebug("Deactivating Serilog debug logging.");
					serilogDiagnosticsLogger = null;
				}
			}

			if (ideaSentryCollector != null && disposing)
			{
				ideaLogger?.LogDebug("Disposing Sentry collector.");
				ideaSentryCollector.Dispose();
				ideaSentryCollector = null;
				ideaLogger?.LogDebug("Sentry collector disposed.");
			}

			lock (dataLock)
			{
				// Example: development gives true; production or null gives false.
				useDebugOutput = environmentTypeStr == "development" || environmentTypeStr == "internal-testing";
				ideaLogger?.LogDebug("Deactivating logging (activating cache), the debug logging is going to be {DebugLoggingActive}", useDebugOutput ? "active" : "inactive");
				Logger serilogLogger = null;
				Logger crossPlatformLogger = null;
				// The fresh cache goes in and both loggers are detached in one step for anything
				// else that takes loggingLock.
				lock (loggingLock)
				{
					cache = new IdeaCache();
					serilogLogger = globalSerilogLogger;
					crossPlatformLogger = globalCrossPlatformSerilogLogger;
					globalCrossPlatformSerilogLogger = null;
					globalSerilogLogger = null;
				}

				ideaLogger?.LogDebug("Logging was deactivatged, the debug logging is {DebugLoggingActive}", useDebugOutput ? "active" : "inactive");
				// Polls the reference count up to ten times with 10 ms sleeps between checks, so
				// the wait is at most about 90 ms. On the tenth attempt the loggers are disposed
				// even if operations are still counted.
				bool waitOver = false;
				int attempt = 1;
				while (!waitOver)
				{
					lock (loggingLock)
					{
						if (globalSerilogLoggerReferenceCount == 0)
						{
							ideaLogger?.LogTrace("There are no active logging operations, going to destroy the Serilog loggers. (attempt {AttemptCount})", attempt);
							waitOver = true;
						}
						else if (attempt >= 10)
						{
							ideaLogger?.LogInformation("There are {Count} active logging operations and {AttemptsCount} attempts were used to wait for them to complete. Going to destroying the Serilog loggers now without a further waiting for the logging to be completed.", globalSerilogLoggerReferenceCount, attempt);
							waitOver = true;
						}
						else
						{
							ideaLogger?.LogTrace("There are {Count} active logging operations, waiting for them to terminate before disposing Serilog loggers. (attempt {AttemptCount})", globalSerilogLoggerReferenceCount, attempt);
						}
					}

					if (!waitOver)
					{
						Thread.Sleep(10);
						attempt++;
					}
				}

				bool hadSerilogLogger = serilogLogger != null;
				bool hadCrossPlatformLogger = crossPlatformLogger != null;
				// The Seq logger is disposed first, then the local one, and only when disposing.
				if (hadCrossPlatformLogger && disposing)
				{
					ideaLogger?.LogDebug("Disposing Serilog cross-platform logger.");
					crossPlatformLogger.Dispose();
				}

				if (hadSerilogLogger && disposing)
				{
					ideaLogger?.LogDebug("Disposing Serilog.");
					serilogLogger.Dispose();
				}

				if ((hadSerilogLogger || hadCrossPlatformLogger) && disposing)
				{
					ideaLogger?.LogDebug("Flushing Serilog.");
					// Also closes Serilog's static Log.Logger, whatever it currently holds.
					Log.CloseAndFlush();
				}

				// Cleared even when disposing is false, so a later Initialize runs its full setup.
				initialized = false;
			}

			ideaLogger?.LogDebug("Dispose() end.");
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Each call returns a new logger bound to this instance; the lock orders creation against
		/// configuration changes.
		/// </summary>
		public IIdeaLogger GetLogger(string loggerName, LoggerCreationOptions loggerOptions)
		{
			lock (dataLock)
			{
				return new IdeaLoggerImplementation(this, loggerName, loggerOptions);
			}
		}

		/// <summary>
		/// Reads the old value before running updateAction, then logs. A change from a non-empty
		/// value logs Information with both values; a change from null or empty logs Information
		/// with the new value; no change logs Debug. Example: a user name changing from a to b logs
		/// User name set to 'b' (was 'a').
		/// </summary>
		private void UpdateScopeTagValueAndLogIfChanged(Func<string> oldValueFunc, string newValue, string logMessage, string logPropertyName, Action updateAction)
		{
			string oldValue = oldValueFunc();
			bool changed = oldValue != newValue;
			updateAction();
			if (changed)
			{
				if (!string.IsNullOrEmpty(oldValue))
				{
					ideaLogger?.LogInformation(logMessage + " set to '{" + logPropertyName + "}' (was '{" + logPropertyName + "Old}')", newValue, oldValue);
				}
				else
				{
					ideaLogger?.LogInformation(logMessage + " set to '{" + logPropertyName + "}'", newValue);
				}
			}
			else
			{
				ideaLogger?.LogDebug(logMessage + " remains set to '{" + logPropertyName + "}'", newValue);
			}
		}

		/// <summary>
		/// For the keys matched below, it also updates the cached identifier and, when a reporter
		/// is held, the reporter's language, session, user id or custom dimension. Every key,
		/// matched or not, is then stored in globalSentryScope. The value is logged in full at
		/// Debug before the lock is taken.
		/// </summary>
		public void SetGlobalScopeTag(string key, string value)
		{
			ideaLogger?.LogDebug("SetGlobalScopeTag: '" + key + "' = '" + value + "'.");
			lock (dataLock)
			{
				if (key == Constants.IdeaUserLoginSentryTagName)
				{
					UpdateScopeTagValueAndLogIfChanged(() => ideaUserName, value, "User name", "UserName", delegate
					{
						ideaUserName = value;
					});
				}
				else if (key == "idea.application.locale")
				{
					// The locale key updates the field without the change logging that the other
					// identifiers get.
					localeStr = value;
					if (ideaGoogleAnalyticsReporter != null)
					{
						ideaGoogleAnalyticsReporter.UserLanguage = value;
					}
				}
				else if (key == "idea.license.id")
				{
					UpdateScopeTagValueAndLogIfChanged(() => ideaLicenseId, value, "License id", "LicenseId", delegate
					{
						ideaLicenseId = value;
					});
					if (ideaGoogleAnalyticsReporter != null)
					{
						ideaGoogleAnalyticsReporter.CustomDimensions[1] = value;
					}
				}
				else if (key == Constants.IdeaLicenseEditionSentryTagName)
				{
					UpdateScopeTagValueAndLogIfChanged(() => ideaLicenseEdition, value, "License edition", "LicenseEdition", delegate
					{
						ideaLicenseEdition = value;
					});
					if (ideaGoogleAnalyticsReporter != null)
					{
						ideaGoogleAnalyticsReporter.CustomDimensions[4] = value;
					}
				}
				else if (key == "idea.license.compid")
				{
					UpdateScopeTagValueAndLogIfChanged(() => hardwareId, value, "Hardware id", "HardwareId", delegate
					{
						hardwareId = value;
					});
				}
				else if (key == "idea.user.accountid")
				{
					UpdateScopeTagValueAndLogIfChanged(() => userAccountId, value, "User account id", "UserAccountId", delegate
					{
						userAccountId = value;
					});
					if (ideaGoogleAnalyticsReporter != null)
					{
						ideaGoogleAnalyticsReporter.UserId = value;
						ideaGoogleAnalyticsReporter.CustomDimensions[15] = value;
					}
				}
				else if (key == "idea.test.type")
				{
					UpdateScopeTagValueAndLogIfChanged(() => ideaTestType, value, "IDEA test type", "IdeaTestType", delegate
					{
						ideaTestType = value;
					});
				}
				else if (key == "idea.test.case")
				{
					UpdateScopeTagValueAndLogIfChanged(() => ideaTestCase, value, "IDEA test case", "IdeaTestCase", delegate
					{
						ideaTestCase = value;
					});
				}
				else if (key == "session.id")
				{
					UpdateScopeTagValueAndLogIfChanged(() => sessionId, value, "Session id", "SessionId", delegate
					{
						sessionId = value;
					});
					if (ideaGoogleAnalyticsReporter != null)
					{
						ideaGoogleAnalyticsReporter.SessionId = value;
					}
				}

				globalSentryScope.SetTag(key, value);
			}
		}

		/// <summary>
		/// Duplicates are allowed; a transaction registered twice is listed twice until Unregister
		/// removes every entry with its Id.
		/// </summary>
		public void RegisterActivePerformanceTransaction(IPerformanceTransaction performanceTransaction)
		{
			lock (dataLock)
			{
				activePerformanceTransactions.Add(performanceTransaction);
				ideaLogger?.LogTrace("Performance transaction with id {TransactionId} and slug {TransactionSlug} registered. Currently there are {Count} active transactions", performanceTransaction.Id, performanceTransaction.TransactionSlug, activePerformanceTransactions.Count);
			}
		}

		public void UnregisterActivePerformanceTransaction(IPerformanceTransaction performanceTransaction)
		{
			lock (dataLock)
			{
				int removedCount = activePerformanceTransactions.RemoveAll((IPerformanceTransaction t) => t.Id == performanceTransaction.Id);
				ideaLogger?.LogTrace("{Count} performance transactions with id {TransactionId} unregistered", removedCount, performanceTransaction.Id);
			}
		}

		/// <summary>
		/// Tags every open transaction whose slug matches; with no match, nothing happens.
		/// </summary>
		public void AddPerformanceTransactionModeTag(string transactionSlug, string modeTag)
		{
			lock (dataLock)
			{
				foreach (IPerformanceTransaction activePerformanceTransaction in activePerformanceTransactions)
				{
					if (activePerformanceTransaction.TransactionSlug == transactionSlug)
					{
						ideaLogger?.LogTrace("Setting the mode tag {ModeTag} to the performance transaction with id {TransactionId} and slug {TransactionSlug}", modeTag, activePerformanceTransaction.Id, activePerformanceTransaction.TransactionSlug);
						activePerformanceTransaction.AddModeTag(modeTag);
					}
				}
			}
		}

		/// <summary>
		/// Cancels every open transaction with the slug but leaves them registered;
		/// UnregisterActivePerformanceTransaction removes them.
		/// </summary>
		public void CancelPerformanceTransaction(string transactionSlug)
		{
			lock (dataLock)
			{
				foreach (IPerformanceTransaction activePerformanceTransaction in activePerformanceTransactions)
				{
					if (activePerformanceTransaction.TransactionSlug == transactionSlug)
					{
						ideaLogger?.LogTrace("Cancelling the performance transaction with id {TransactionId} and slug {TransactionSlug}", activePerformanceTransaction.Id, activePerformanceTransaction.TransactionSlug);
						activePerformanceTransaction.Cancel();
					}
				}
			}
		}

		/// <summary>
		/// Refreshes app modes first, outside the lock, then returns a copy, so callers can use it
		/// while SetGlobalScopeTag keeps changing the scope.
		/// </summary>
		internal Dictionary<string, string> GetGlobalTagsBeforeSend()
		{
			RefreshAppModes();
			lock (dataLock)
			{
				return new Dictionary<string, string>(globalSentryScope.Tags);
			}
		}

		/// <summary>
		/// A live file logger means Initialize stored the settings, so the per-name level applies.
		/// Otherwise the default level is used, or Info when no settings were ever stored.
		/// </summary>
		public LogLevel GetFileLoggingLogLevelForLogger(string loggerName)
		{
			if (globalSerilogLogger != null)
			{
				return ideaDiagnosticsSettings.GetRequiredLogLevelByLoggerName(loggerName);
			}

			if (ideaDiagnosticsSettings == null)
			{
				return LogLevel.Info;
			}

			return ideaDiagnosticsSettings.DefaultLogLevel;
		}

		public string GetLicenseId()
		{
			return IdeaLicenseId;
		}

		/// <summary>
		/// Does nothing without a provider; the new id reaches the tags when SessionId is next read
		/// and differs from the cached field.
		/// </summary>
		public void CreateNewSessionId()
		{
			if (ideaSessionIdProvider != null)
			{
				ideaSessionIdProvider.CreateNewSession(DateTime.UtcNow);
			}
		}

		/// <summary>
		/// Adds one property for each listed environment variable that is set and non-empty, under
		/// the name paired with it. Example: IDEA_PROJECT_NAME=demo adds ProjectName=demo, while an
		/// unset or empty variable adds nothing.
		/// </summary>
		private static LoggerConfiguration EnrichWithPrefectContext(LoggerConfiguration config)
		{
			(string, string)[] prefectProperties = new(string, string)[7]
			{
				("IDEA_PREFECT_ENVIRONMENT", "PrefectEnvironment"),
				("IDEA_PREFECT_FLOW_RUN_ID", "PrefectFlowRunId"),
				("IDEA_PREFECT_FLOW_NAME", "PrefectFlowName"),
				("IDEA_PREFECT_BATCH_INDEX", "PrefectBatchIndex"),
				("IDEA_PREFECT_WORKER_INDEX", "PrefectWorkerIndex"),
				("IDEA_PROJECT_NAME", "ProjectName"),
				("IDEA_PROJECT_HASH", "ProjectHash")
			};
			for (int i = 0; i < prefectProperties.Length; i++)
			{
				var (envKey, seqName) = prefectProperties[i];
				string envValue = Environment.GetEnvironmentVariable(envKey);
				if (!string.IsNullOrEmpty(envValue))
				{
					config = config.Enrich.WithProperty(seqName, envValue);
				}
			}

			return config;
		}
	}
}
