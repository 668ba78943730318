using System.Globalization;

using PrideZa.AppErrorHandler;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Common.Renderer.Core;
using PrideZa.Diagnostics;

using PrideZa.Translation;

namespace PrideZa.Common.Renderer.Adapter;

/// <summary>A failure of the renderer, reported with a hint on the setting that switches to the
/// other renderer.</summary>
public sealed class RendererFailureReport
{
    /// <summary>
    /// This is the failure's full type name, and the renderer log gets it rather than the message.
    /// </summary>
    private readonly string _failureType;
    private readonly Action<IRendererLogger, string> _logEvent;

    /// <summary>The renderer failed to start.</summary>
    public static RendererFailureReport StartFailed(Exception failure)
    {
        return new(
            "RendererStartFailed",
            failure,
            new()
            {
                DialogTitle = Resources.IdeaRenderer_Error_StartFailed_Title,
                DialogMessage = Resources.IdeaRenderer_Error_StartFailed_Message,
                ShowDialogUnderInvisibleWindow = true
            },
            (logger, failureType) => logger.RendererStartFailed(failureType));
    }

    /// <summary>Rendering stopped after the renderer had started.</summary>
    public static RendererFailureReport Stopped(Exception failure)
    {
        return new(
            "RenderingStopped",
            failure,
            new()
            {
                DialogTitle = Resources.IdeaRenderer_Error_RenderingStopped_Title,
                DialogMessage = Resources.IdeaRenderer_Error_RenderingStopped_Message
            },
            (logger, failureType) => logger.RenderingStopped(failureType));
    }

    private RendererFailureReport(
        string logMessage,
        Exception failure,
        ErrorHandlingParameters parameters,
        Action<IRendererLogger, string> logEvent)
    {
        LogMessage = logMessage;
        // The wrapper carries the hint as its message and the original failure as its inner
        // exception, so the stack trace is kept.
        Reported = WithSwitchHint(failure);
        Parameters = parameters;

        // ToString on a Type gives the namespace-qualified name.
        _failureType = failure.GetType().ToString();
        _logEvent = logEvent;
    }

    /// <summary>The message the failure is logged with.</summary>
    public string LogMessage { get; }

    /// <summary>The failure, wrapped with the hint on switching renderers.</summary>
    public Exception Reported { get; }

    /// <summary>How the error dialog is shown.</summary>
    public ErrorHandlingParameters Parameters { get; }

    /// <summary>Writes the failure's event to the renderer log.</summary>
    public void LogEvent(IRendererLogger logger)
    {
        _logEvent(logger, _failureType);
    }

    /// <summary>Logs the event and hands the failure to the error handler as critical.</summary>
    public async Task ReportAsync(Func<IErrorHandler> errorHandler, IIdeaLogger appLogger, IRendererLogger rendererLogger)
    {
        // The event is logged before the handler is awaited, so it is in the log even if handling
        // throws.
        LogEvent(rendererLogger);

        // The handler is resolved only when the failure is reported, not when the report is built.
        await errorHandler().HandleCriticalAsync(appLogger, Reported, LogMessage, parameters: Parameters);
    }

    /// <summary>
    /// This type is private, so only this class creates it.
    /// </summary>
    private sealed class SwitchHintException : Exception
    {
        public SwitchHintException(string hint, Exception failure) : base(hint, failure)
        {
        }
    }

    private static SwitchHintException WithSwitchHint(Exception failure)
    {
        // The hint is shown to the user, hence the current culture. The arguments are the
        // setting's category, section and name, in the order the format expects.
        string hint = string.Format(
            CultureInfo.CurrentCulture,
            Resources.IdeaRenderer_Error_SwitchRenderer_Fmt,
            Resources.SharedSettingTree_Category_Graphic,
            Resources.SharedSettingTree_Section_3DScene,
            Resources.SharedSettingEditorControl_3dScene_UseIdeaRenderer);

        return new(hint, failure);
    }
}
