/*
 * Opens the cold-formed centerline editor through the legacy dialog host and passes a non-null
 * result to the caller's callback. A host exception goes to the failure reporter instead of
 * propagating.
 */
using System;
using PrideZa.CssData.Shapes;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;

namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Dialogs;

public sealed class HostedColdFormedCenterlineDialog(
    ILegacyDialogHost host,
    ILegacyDialogFailureReporter failures) : IColdFormedCenterlineDialog
{
    public void Edit(ColdFormedCenterline centerline, Action<ColdFormedCenterline> onChanged)
    {
        ColdFormedCenterline? result;

        try
        {
            result = host.Show<ColdFormedCenterline, ColdFormedCenterline>(
                LegacyDialogIds.ColdFormedCenterline,
                centerline);
        }
        catch (LegacyDialogHostException failure)
        {
            failures.Report(failure);
            // Returning here means onChanged is never invoked after a host failure.
            return;
        }

        // A null result skips the callback, so only a returned centerline reaches the caller.
        if (result is not null)
            onChanged(result);
    }
}
