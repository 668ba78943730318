/*
 * Buffers log calls made before diagnostics are initialized and later replays them through real
 * loggers. AddToList stores each call as a CachedLogMessage holding severity, logger name and
 * options, message template, a copied property array and an optional exception, trimming the
 * oldest entry once the list grows past the limit. LogCachedLogItems, given the initialized
 * implementation, resolves each entry's logger by name and options, calls the matching level
 * method with the same argument shape, then empties the list. Entries are replayed in insertion
 * order, so early messages keep their relative order, but their timestamps reflect replay time.
 */
using PrideZa.Diagnostics.Core;

using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Diagnostics.Internal
{
    public class IdeaCache
    {
        /// <summary>
        /// Trim threshold; because the check in AddToList runs before adding, the list can hold
        /// maxItems + 1 entries, that is 1001.
        /// </summary>
        const int maxItems = 1000;
        /// <summary>
        /// Ordered oldest first, so RemoveFirst drops the oldest message and replay follows the
        /// order of the original calls.
        /// </summary>
        private LinkedList<CachedLogMessage> SavedLogsList { get; set; } = new LinkedList<CachedLogMessage>();

        /// <summary>
        /// Records one log call for later replay. propertyValues must not be null, since its Length
        /// is read first; exception defaults to null for calls made without one.
        /// </summary>
        internal void AddToList(LogLevel severity, string structuredMessage, object[] propertyValues, string loggerName, LoggerCreationOptions loggerOptions, Exception exception = null)
        {
            // Copies the array so a caller reusing or changing its array after the call does not
            // alter the cached entry; the element objects themselves are shared, not cloned.
            object[] vals = new object[propertyValues.Length];
            Array.Copy(propertyValues, vals, propertyValues.Length);

            CachedLogMessage cache = new CachedLogMessage(severity, loggerName, loggerOptions, structuredMessage, vals, exception);
            
            // Example: with 1001 entries the oldest is removed and the new one added, leaving
            // 1001; at 1000 or fewer nothing is removed.
            if (SavedLogsList.Count > maxItems)
            {
                SavedLogsList.RemoveFirst();
            }
            SavedLogsList.AddLast(cache);
        }

        /// <summary>
        /// Replays every cached entry through loggers from the given implementation, then clears
        /// the cache, so a second call replays nothing unless new entries were added in between.
        /// </summary>
        internal void LogCachedLogItems(IdeaDiagnosticsImplementation implementation)
        {
            // A dedicated logger brackets the replay with a start note and a final count, keeping
            // these notes apart from the replayed messages' own loggers.
            var storageLogger = implementation.GetLogger("diagnostics.logsbeforeinit", LoggerCreationOptions.Standard_Logger);
            storageLogger.LogTrace("Logging the log messages captured before the diagnostics initialization in the application (note: timestamps are delayed).");
            foreach (CachedLogMessage cache in SavedLogsList)
            {
                // Resolves the logger per entry from the stored name and options, so each message
                // goes to the logger it originally targeted.
                IIdeaLogger logger = implementation.GetLogger(cache.LoggerName, cache.LoggerOptions);
                // Each level maps to its own method; the nested checks pick the overload matching
                // how the call was made, passing the exception and property values only when
                // present. A severity outside these six cases is skipped without logging, though
                // it still counts in the final total.
                switch (cache.Severity)
                {
                    case LogLevel.Trace:
                        if (cache.Exception == null)
                        {
                            // An empty array means the call had no values, so the plain message
                            // overload is used instead of the one taking values; every level below
                            // follows this same pattern.
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogTrace(cache.StructuredMessage);
                            }
                            else
                            {
                                logger.LogTrace(cache.StructuredMessage, cache.PropertyValues);
                            }
                        }
                        else
                        {
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogTrace(cache.StructuredMessage, cache.Exception);
                            }
                            else
                            {
                                logger.LogTrace(cache.StructuredMessage, cache.Exception, cache.PropertyValues);
                            }
                        }
                        break;
                    case LogLevel.Debug:
                        if (cache.Exception == null)
                        {
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogDebug(cache.StructuredMessage);
                            }
                            else
                            {
                                logger.LogDebug(cache.StructuredMessage, cache.PropertyValues);
                            }
                        }
                        else
                        {
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogDebug(cache.StructuredMessage, cache.Exception);
                            }
                            else
                            {
                                logger.LogDebug(cache.StructuredMessage, cache.Exception, cache.PropertyValues);
                            }
                        }
                        break;
                    case LogLevel.Info:
                        if (cache.Exception == null)
                        {
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogInformation(cache.StructuredMessage);
                            }
                            else
                            {
                                logger.LogInformation(cache.StructuredMessage, cache.PropertyValues);
                            }
                        }
                        else
                        {
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogInformation(cache.StructuredMessage, cache.Exception);
                            }
                            else
                            {
                                logger.LogInformation(cache.StructuredMessage, cache.Exception, cache.PropertyValues);
                            }
                        }
                        break;
                    case LogLevel.Warning:
                        if (cache.Exception == null)
                        {
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogWarning(cache.StructuredMessage);
                            }
                            else
                            {
                                logger.LogWarning(cache.StructuredMessage, cache.PropertyValues);
                            }
                        }
                        else
                        {
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogWarning(cache.StructuredMessage, cache.Exception);
                            }
                            else
                            {
                                logger.LogWarning(cache.StructuredMessage, cache.Exception, cache.PropertyValues);
                            }
                        }
                        break;
                    case LogLevel.Error:
                        if (cache.Exception == null)
                        {
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogError(cache.StructuredMessage);
                            }
                            else
                            {
                                logger.LogError(cache.StructuredMessage, cache.PropertyValues);
                            }
                        }
                        else
                        {
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogError(cache.StructuredMessage, cache.Exception);
                            }
                            else
                            {
                                logger.LogError(cache.StructuredMessage, cache.Exception, cache.PropertyValues);
                            }
                        }
                        break;
                    case LogLevel.Critical:
                        if (cache.Exception == null)
                        {
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogCritical(cache.StructuredMessage);
                            }
                            else
                            {
                                logger.LogCritical(cache.StructuredMessage, cache.PropertyValues);
                            }
                        }
                        else
                        {
                            if (cache.PropertyValues.Length == 0)
                            {
                                logger.LogCritical(cache.StructuredMessage, cache.Exception);
                            }
                            else
                            {
                                logger.LogCritical(cache.StructuredMessage, cache.Exception, cache.PropertyValues);
                            }
                        }
                        break;
                }
            }
            // Counts the list before Clear, e.g. three cached messages give "3 captured log
            // messages logged."
            storageLogger.LogTrace($"{SavedLogsList.Count()} captured log messages logged.");
            // Clearing stops a later call from logging the same messages twice and releases the
            // held property values and exceptions.
            SavedLogsList.Clear();
        }

        /// <summary>
        /// Snapshot of one early log call; every value is set in the constructor and exposed
        /// through get-only properties.
        /// </summary>
        internal class CachedLogMessage
        {
            public CachedLogMessage(LogLevel severity, string loggerName, LoggerCreationOptions loggerOptions, string structuredMessage, object[] propertyValues, Exception exception)
            {
                this.Severity = severity;
                this.StructuredMessage = structuredMessage;
                this.PropertyValues = propertyValues;
                this.LoggerName = loggerName;
                this.LoggerOptions = loggerOptions;
                this.Exception = exception;
            }

            public string LoggerName { get; }
            public LoggerCreationOptions LoggerOptions { get; }
            public LogLevel Severity { get; }
            public string StructuredMessage { get; }
            public object[] PropertyValues { get; }
            public Exception Exception { get; }

        }
    }
}
