using PrideZa.Diagnostics;

namespace PrideZa.AppErrorHandler.Interfaces;

/// <summary>What the application hands its failures to: each is logged and shown to the user in an error dialog.</summary>
public interface IErrorHandler
{
    /// <summary>Logs <paramref name="exception"/> with <paramref name="message"/> and shows the error dialog.</summary>
    Task HandleErrorAsync(IIdeaLogger logger, Exception exception, string message, string? details = null,
        ErrorHandlingParameters? parameters = null);

    /// <summary>As <see cref="HandleErrorAsync"/>, for a failure the application cannot carry on its work after.</summary>
    Task HandleCriticalAsync(IIdeaLogger logger, Exception exception, string message, string? details = null,
        ErrorHandlingParameters? parameters = null);
}
