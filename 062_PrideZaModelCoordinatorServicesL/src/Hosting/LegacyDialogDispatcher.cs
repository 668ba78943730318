/*
 * Finds the first dialog whose Id equals the request's DialogId and shows it with the payload. A
 * null result becomes Cancelled, any other result Confirmed with it, and an unknown id or a thrown
 * exception becomes Failed. Only thrown exceptions are logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;

/// <summary>
/// The host's side of a request: runs the dialog the request names and turns what it returns, or
/// throws, into a response.
/// </summary>
public sealed class LegacyDialogDispatcher
{
    private readonly IReadOnlyList<ILegacyDialog> _dialogs;
    private readonly Action<Exception> _log;

    public LegacyDialogDispatcher(IEnumerable<ILegacyDialog> dialogs, Action<Exception> log)
    {
        // The list is built once, so every Handle searches the same dialogs, and with duplicate
        // ids the first one wins.
        _dialogs = dialogs.ToList();
        _log = log;
    }

    public LegacyDialogResponse Handle(LegacyDialogRequest request)
    {
        ILegacyDialog? dialog = _dialogs.FirstOrDefault(d => d.Id == request.DialogId);
        if (dialog == null)
        {
            return Failed(new ArgumentException($"No legacy dialog '{request.DialogId}'."));
        }

        try
        {
            JsonElement? result = dialog.Show(request.Payload);
            return result == null
                ? new LegacyDialogResponse(LegacyDialogOutcome.Cancelled)
                : new LegacyDialogResponse(LegacyDialogOutcome.Confirmed, result);
        }
        catch (Exception ex)
        {
            _log(ex);
            return Failed(ex);
        }
    }

    public static LegacyDialogResponse Failed(Exception exception)
    {
        // For example, an ArgumentException with message "x" gives Error "ArgumentException: x"
        // and no payload.
        return new LegacyDialogResponse(LegacyDialogOutcome.Failed, null, exception.GetType().Name + ": " + exception.Message);
    }
}
