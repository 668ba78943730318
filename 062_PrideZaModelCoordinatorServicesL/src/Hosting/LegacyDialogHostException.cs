using System;

namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;

/// <summary>The dialog host failed: it could not be started, reported a failure, or ended without a response.</summary>
public sealed class LegacyDialogHostException : Exception
{
    public LegacyDialogHostException(string message, Exception? innerException = null)
        : base(message, innerException)
    {
    }
}
