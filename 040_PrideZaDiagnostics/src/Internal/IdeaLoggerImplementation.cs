/*
 * Routes each log call either into the implementation's cache, while diagnostics are not
 * initialized, or to the wide and cross-platform Serilog loggers, and hands errors carrying an
 * exception to the Sentry collector. Every level method funnels into Log, which may swallow
 * failures, and then into Write, which decides the destination under the implementation's
 * LoggingLock. The chosen Serilog loggers are read under that lock, and a reference count on the
 * implementation is raised before the lock is released and lowered afterwards, so the Serilog
 * write itself runs outside the lock. User events are also passed to the analytics reporter when
 * one exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Diagnostics.Core;
using Serilog;
using Serilog.Context;
using Serilog.Core;
using Serilog.Core.Enrichers;
using Serilog.Events;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>
	/// A named logger of <see cref="IdeaDiagnosticsImplementation"/>. While diagnostics are not
	/// initialized, messages go to the implementation's cache (and to the debug output when the last
	/// initialization asked for it); once they are, to the Serilog loggers the options select.
	/// </summary>
	internal class IdeaLoggerImplementation : IIdeaLogger
	{
		/// <summary>
		/// Holds all the shared state (cache, Serilog loggers, lock, collectors); this logger keeps
		/// only its name and options.
		/// </summary>
		private readonly IdeaDiagnosticsImplementation implementation;

		/// <summary>The name as asked for; the cache keeps it so a replay builds the same logger.</summary>
		private readonly string requestedName;

		private readonly string loggerName;

		private readonly LoggerCreationOptions loggerOptions;

		public IdeaLoggerImplementation(IdeaDiagnosticsImplementation implementation, string loggerName, LoggerCreationOptions loggerOptions)
		{
			this.implementation = implementation;
			this.requestedName = loggerName;
			// With ProcessIdInName the name gains a suffix, so "Con.Report" in process 4120
			// becomes "Con.Report.4120". That name is used for the level lookup, the SourceContext
			// and Sentry.
			this.loggerName = Has(loggerOptions, LoggerCreationOptions.ProcessIdInName) ? loggerName + "." + Environment.ProcessId : loggerName;
			this.loggerOptions = loggerOptions;
		}

		public string LoggerName => loggerName;

		public bool IsTraceEnabled => IsEnabled(LogLevel.Trace);

		public void LogTrace(string structuredMessage, params object[] propertyValues) => Log(LogLevel.Trace, structuredMessage, null, propertyValues);

		public void LogTrace<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception => Log(LogLevel.Trace, structuredMessage, exception, propertyValues);

		public void LogDebug(string structuredMessage, params object[] propertyValues) => Log(LogLevel.Debug, structuredMessage, null, propertyValues);

		public void LogDebug<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception => Log(LogLevel.Debug, structuredMessage, exception, propertyValues);

		public void LogInformation(string structuredMessage, params object[] propertyValues) => Log(LogLevel.Info, structuredMessage, null, propertyValues);

		public void LogInformation<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception => Log(LogLevel.Info, structuredMessage, exception, propertyValues);

		public void LogWarning(string structuredMessage, params object[] propertyValues) => Log(LogLevel.Warning, structuredMessage, null, propertyValues);

		public void LogWarning<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception => Log(LogLevel.Warning, structuredMessage, exception, propertyValues);

		public void LogError(string structuredMessage, params object[] propertyValues) => Log(LogLevel.Error, structuredMessage, null, propertyValues);

		public void LogError<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception => Log(LogLevel.Error, structuredMessage, exception, propertyValues);

		public void LogCritical(string structuredMessage, params object[] propertyValues) => Log(LogLevel.Critical, structuredMessage, null, propertyValues);

		public void LogCritical<TException>(string structuredMessage, TException exception, params object[] propertyValues) where TException : Exception => Log(LogLevel.Critical, structuredMessage, exception, propertyValues);

		/// <summary>
		/// Null property values reach Log, which replaces them with an empty array.
		/// </summary>
		public void LogFailDebug(string message, Exception exception) => Log(LogLevel.Debug, message, exception, null);

		public void LogEventInformation(IIdeaUserEvent userEvent, string structuredMessage = null, params object[] propertyValues)
		{
			if (structuredMessage == null)
			{
				// The category enum is turned into text, and a null label still fills its
				// placeholder.
				Log(LogLevel.Info, "User event {EventCategory}/{EventName}: {EventAction} (label {EventLabel}, value {EventValue})", null,
					new object[] { userEvent.EventCategory.ToString(), userEvent.EventName, userEvent.EventAction, userEvent.EventLabel, userEvent.EventValue });
			}
			else
			{
				// With a message given, the event's own fields are not logged, only the caller's
				// template and values.
				Log(LogLevel.Info, structuredMessage, null, propertyValues);
			}

			// Only a live reporter gets the event; before initialization it is only logged.
			implementation.GoogleAnalyticsReporter?.ReportEvent(userEvent);
		}

		/// <summary>
		/// The property lives in Serilog's ambient context on the current flow, not in this logger
		/// instance.
		/// </summary>
		public IDisposable PushProperty(string name, object value) => LogContext.PushProperty(name, value);

		public IDisposable PushOperation(string operationName) => LogContext.PushProperty("Operation", operationName);

		public IPerformanceTransaction StartPerformanceTransaction(string transactionSlug) => new PerformanceTransaction(implementation, this, transactionSlug);

		/// <summary>
		/// Every bit of flag must be set, so a combined flag matches only when all its parts are
		/// present.
		/// </summary>
		private static bool Has(LoggerCreationOptions options, LoggerCreationOptions flag) => (options & flag) == flag;

		private bool IsEnabled(LogLevel level)
		{
			// PersistentlyEnabled skips the check. Otherwise LogLevel's order decides: with Info
			// required, Warning passes (3 ≥ 2) and Debug is dropped (1 < 2).
			return Has(loggerOptions, LoggerCreationOptions.PersistentlyEnabled) || level >= implementation.GetFileLoggingLogLevelForLogger(loggerName);
		}

		private void Log(LogLevel level, string structuredMessage, Exception exception, object[] propertyValues)
		{
			// Failures propagate unless the logger was made with UseExceptionHandler, in which
			// case they go only to the debug output.
			try
			{
				Write(level, structuredMessage, exception, propertyValues ?? Array.Empty<object>());
			}
			catch (Exception ex) when (Has(loggerOptions, LoggerCreationOptions.UseExceptionHandler))
			{
				DebugOutputLogger.WriteLine($"Logging through '{loggerName}' failed: {ex}");
			}
		}

		private void Write(LogLevel level, string structuredMessage, Exception exception, object[] propertyValues)
		{
			Logger wideLogger;
			Logger crossPlatformLogger;
			lock (implementation.LoggingLock)
			{
				// The cache, the loggers and the reference count are all read under LoggingLock,
				// so one consistent state decides where this message goes.
				IdeaCache cache = implementation.IdeaCache;
				if (cache != null)
				{
					// Not initialized: everything is kept, the level is checked when it is replayed.
					cache.AddToList(level, structuredMessage, propertyValues, requestedName, loggerOptions, exception);
					// This debug line does not render the template. Values are appended, so it
					// reads like "[Info] App: Loaded {Count} items | 3".
					if (implementation.UsedDebugOutput)
					{
						DebugOutputLogger.WriteLine($"[{level}] {loggerName}: {structuredMessage}" + (propertyValues.Length > 0 ? " | " + string.Join(", ", propertyValues) : "") + (exception != null ? Environment.NewLine + exception : ""));
					}

					// Returning here also skips the Sentry capture below for cached messages.
					return;
				}

				// Only the wide logger is filtered by level. The cross-platform logger is taken
				// whenever CrossPlatform is set, and a null logger is skipped later by Write.
				wideLogger = !Has(loggerOptions, LoggerCreationOptions.PreventWideSinks) && IsEnabled(level) ? implementation.SerilogLogger : null;
				crossPlatformLogger = Has(loggerOptions, LoggerCreationOptions.CrossPlatform) ? implementation.CrossPlatformSerilogLogger : null;
				if (wideLogger != null || crossPlatformLogger != null)
				{
					// It is raised before the lock is left and lowered in finally, so the count
					// stays balanced even when a write throws.
					implementation.IncrementSeriloggerRefCount();
				}
			}

			if (wideLogger != null || crossPlatformLogger != null)
			{
				try
				{
					// The tags are copied into an array once, so both loggers get the same
					// snapshot.
					IEnumerable<KeyValuePair<string, string>> globalTags = Has(loggerOptions, LoggerCreationOptions.AddGlobalContext) ? implementation.GetGlobalTagsBeforeSend().ToArray() : null;
					Write(wideLogger, level, structuredMessage, exception, propertyValues, globalTags);
					Write(crossPlatformLogger, level, structuredMessage, exception, propertyValues, globalTags);
				}
				finally
				{
					lock (implementation.LoggingLock)
					{
						implementation.DecrementSeriloggerRefCount();
					}
				}
			}

			// This runs outside the lock and does not depend on the file level or on any Serilog
			// logger. Only Error and Critical with an exception go to Sentry, and NoSentry opts
			// out.
			if (exception != null && level >= LogLevel.Error && !Has(loggerOptions, LoggerCreationOptions.NoSentry))
			{
				implementation.SentryCollector?.CaptureException(exception, level, loggerName, structuredMessage);
			}
		}

		private void Write(Logger logger, LogLevel level, string structuredMessage, Exception exception, object[] propertyValues, IEnumerable<KeyValuePair<string, string>> globalTags)
		{
			if (logger == null)
			{
				return;
			}

			// Each write sets SourceContext to the logger name, including any process id suffix.
			ILogger contextLogger = logger.ForContext(Serilog.Core.Constants.SourceContextPropertyName, loggerName);
			if (globalTags != null)
			{
				// Each global tag becomes an event property through its own enricher.
				contextLogger = contextLogger.ForContext(globalTags.Select(t => (ILogEventEnricher)new PropertyEnricher(t.Key, t.Value)));
			}

			// Serilog binds propertyValues to the placeholders by position.
			contextLogger.Write(ToSerilogLevel(level), exception, structuredMessage, propertyValues);
		}

		/// <summary>
		/// Trace becomes Verbose, and Critical or any undefined value becomes Fatal.
		/// </summary>
		private static LogEventLevel ToSerilogLevel(LogLevel level)
		{
			switch (level)
			{
				case LogLevel.Trace:
					return LogEventLevel.Verbose;
				case LogLevel.Debug:
					return LogEventLevel.Debug;
				case LogLevel.Info:
					return LogEventLevel.Information;
				case LogLevel.Warning:
					return LogEventLevel.Warning;
				case LogLevel.Error:
					return LogEventLevel.Error;
				default:
					return LogEventLevel.Fatal;
			}
		}
	}
}
