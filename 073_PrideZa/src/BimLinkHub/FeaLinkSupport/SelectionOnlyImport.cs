using SyneLin.OpenModel;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimImporter;
using PrideZa.Plugin;
using System;
using System.Collections.Generic;

namespace PrideZa.BimLinkHub.FeaLinkSupport;

/// <summary>
/// Imports only the members the user selected, and the substructure those members reach.
/// </summary>
internal static class SelectionOnlyImport
{
    /// <summary>
    /// Members the reader returns null for are always dropped. They are logged and recorded only
    /// when skipped is given. Without skipped, any exception from the reader propagates.
    /// </summary>
    public static ModelBIM ImportSelectedMembers(IFeaModel feaModel, IBimApiImporter bimApiImporter,
        IBimImporter bimImporter, CountryCode countryCode,
        ICollection<SkippedItem>? skipped = null, IPluginLogger? logger = null)
    {
        var selected = new List<IIdeaMember1D>();
        foreach (var identifier in feaModel.GetUserSelection().Members)
        {
            var member = skipped is null
                ? bimApiImporter.Get<IIdeaMember1D>(identifier)
                : Read(identifier, bimApiImporter, skipped, logger, feaModel as IMemberLeaveOutReasons);
            if (member is not null)
            {
                selected.Add(member);
            }
        }

        // An empty selection still reaches ImportSubstructure, as an empty list.
        return bimImporter.ImportSubstructure(selected, countryCode);
    }

    /// <summary>
    /// A member left out for a reason the link recognizes is recorded as skipped rather than rethrown, so the run can
    /// finish and report what it could not take. A member the reader returns nothing for, without throwing, is
    /// recorded the same way, with the reason the model gives for it if it gives one.
    /// </summary>
    private static IIdeaMember1D? Read(Identifier<IIdeaMember1D> identifier, IBimApiImporter bimApiImporter,
        ICollection<SkippedItem> skipped, IPluginLogger? logger, IMemberLeaveOutReasons? reasons)
    {
        // Uses the numeric id when there is one and the string id otherwise, so log lines and the
        // skipped record carry a readable name.
        var identity = identifier.GetId()?.ToString() ?? identifier.GetStringId();
        try
        {
            var member = bimApiImporter.Get<IIdeaMember1D>(identifier);
            if (member is null)
            {
                logger?.LogDebug($"Selected member '{identity}' left out of the model: " +
                    $"the link could not read it.");
                // Falls back to Unrecognized when the model does not implement
                // IMemberLeaveOutReasons or gives no reason.
                skipped.Add(LeftOut(identifier, identity, reasons?.ReasonToLeaveOut(identifier) ?? SkipReason.Unrecognized));
            }

            return member;
        }
        catch (Exception ex) when (SkippedItem.MayLeaveOut(ex))
        {
            logger?.LogWarning($"Selected member '{identity}' left out of the model: {ex.Message}", ex);
            skipped.Add(LeftOut(identifier, identity, SkipReason.Unrecognized));
            return null;
        }
    }

    private static SkippedItem LeftOut(Identifier<IIdeaMember1D> identifier, string name, SkipReason reason) =>
        new(SkippedItemKind.Member, identifier.GetStringId(), 0, name, reason);
}
