using System;
using PrideZa.CssData.Shapes;

namespace PrideZa.LibItemsInProjectEditor.Services;

/// <summary>
/// The editor of a cold-formed centerline, as the cross-section editors (125) call it and the legacy
/// dialogs implement it (062's hosted dialog, the host 004's own). Its namespace is 071's, which is
/// Windows-only; the contract is plain and lives here so the plain callers and implementers see it.
/// </summary>
public interface IColdFormedCenterlineDialog
{
    /// <summary>Shows the editor for <paramref name="centerline"/>; <paramref name="onChanged"/> gets the confirmed edit.</summary>
    void Edit(ColdFormedCenterline centerline, Action<ColdFormedCenterline> onChanged);
}
