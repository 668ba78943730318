namespace PrideZa.AppErrorHandler;

/// <summary>How the error dialog for a handled failure is shown; unset values leave the handler's own.</summary>
public sealed class ErrorHandlingParameters
{
    /// <summary>The dialog's title.</summary>
    public string? DialogTitle { get; set; }

    /// <summary>The message the dialog shows instead of the failure's own.</summary>
    public string? DialogMessage { get; set; }

    /// <summary>Shows the dialog even when the application has no visible window to own it.</summary>
    public bool ShowDialogUnderInvisibleWindow { get; set; }
}
