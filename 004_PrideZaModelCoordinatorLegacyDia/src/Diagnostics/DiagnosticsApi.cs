/*
 * Implements the host's two logging events, dialog failure and unwritten response. Each one writes
 * an error entry with the exception to a cross-platform logger obtained from IdeaDiagnostics, and
 * the event name is passed as the LogEventName value. App creates a single instance after
 * diagnostics are set up.
 */
using System;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Core;
using PrideZa.Diagnostics.Hosting;

namespace PrideZa.ModelCoordinator.LegacyDialogHost.Diagnostics
{
    public class LegacyDialogHostAppLogger : IdeaLoggerBase, ILegacyDialogHostAppLogger, ILegacyDialogHostLogger
    {
        private readonly IIdeaLogger _legacyDialogHostLoggerCrossPlatform;

        public LegacyDialogHostAppLogger()
            : base("LegacyDialogHost")
        {
        _legacyDialogHostLoggerCrossPlatform = IdeaDiagnostics.GetLogger("ILegacyDialogHostLoggerCrossPlatform", LoggerCreationOptions.CrossPlatform);
        }

        /// <summary>
        /// The explicit interface implementation means these methods can be called only through an
        /// ILegacyDialogHostLogger reference.
        /// </summary>
        void ILegacyDialogHostLogger.DialogFailed(Exception ex)
        {
        _legacyDialogHostLoggerCrossPlatform.LogError("{LogEventName}", ex, "DialogFailed");
        }

        void ILegacyDialogHostLogger.ResponseNotWritten(Exception ex)
        {
        _legacyDialogHostLoggerCrossPlatform.LogError("{LogEventName}", ex, "ResponseNotWritten");
        }

    }

    /// <summary>
    /// The IdeaLog attributes mark both events at error level, matching the LogError calls above.
    /// </summary>
    public interface ILegacyDialogHostLogger : IIdeaStructuredLogger
    {
        [IdeaLog(LogLevel.Error)]
        void DialogFailed(Exception ex);

        [IdeaLog(LogLevel.Error)]
        void ResponseNotWritten(Exception ex);
    }

}
