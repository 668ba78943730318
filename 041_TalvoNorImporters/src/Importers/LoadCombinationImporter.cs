using MidasNX.Contracts.Interfaces;
using MidasNX.Contracts.Models;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;
using TalvoNor.Identifiers;

namespace TalvoNor.Importers;

/// <summary>
/// Imports the general combinations of the Midas model that add static load cases (iTYPE 0, parts "ST"),
/// each part a load case times its factor. An envelope, or a combination that holds other combinations,
/// cannot be given as factors of load cases and is left out (<see cref="ResultsImporter"/> gives the results
/// of those holding combinations as load cases of their own). Also holds the rules of the Midas combinations
/// the link imports results of.
/// </summary>
internal class LoadCombinationImporter(IMidasNXClient client) : StringIdentifierImporter<IIdeaCombiInput>
{
    private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("talvonor.importers.loadcombination");

    public override IIdeaCombiInput? Create(string id)
    {
        if (!client.GetGeneralCombinations().TryGetValue(id, out CombinationDetail? combination))
        {
            return null;
        }

        if (combination.iTYPE != 0 || combination.vCOMB.Any(x => x.ANAL != "ST"))
        {
            Logger.LogInformation("Load combination {Combination} is not a sum of static load cases and is left out", combination.NAME);
            return null;
        }

        Dictionary<string, string> loadCasesByName = client.GetStaticLoadCases().ToDictionary(x => x.Value.NAME, x => x.Key);
        var combi = new IdeaCombiInput(id) { Name = combination.NAME, Description = combination.NAME };
        foreach (CombinationItem item in combination.vCOMB)
        {
            if (!loadCasesByName.TryGetValue(item.LCNAME, out string? loadCaseId))
            {
                Logger.LogInformation("Load combination {Combination} holds {LoadCase}, which is not a static load case, and is left out", combination.NAME, item.LCNAME);
                return null;
            }

            combi.CombiItems.Add(new IdeaCombiItem
            {
                LoadCase = Get<IIdeaLoadCase>(new LoadIdentifier(loadCaseId, LoadCaseIdentifierType.LoadCase, LoadCombiIdentifierType.None)),
                Coeff = item.FACTOR,
            });
        }

        return combi;
    }

    /// <summary>
    /// True when a combination that <paramref name="items"/> refers to (the parts flagged
    /// <paramref name="flagForCombi"/>, by name) is an envelope (iTYPE 1) or holds one, at any depth.
    /// Parts whose name is not a combination of the table are passed over.
    /// </summary>
    public static bool IsThereAnyEnvelopeCombi(
        List<CombinationItem> items,
        Dictionary<string, CombinationDetail> allCombis,
        Dictionary<string, string> allCombisByName,
        string flagForCombi)
    {
        return HoldsEnvelope(items, allCombis, allCombisByName, flagForCombi, new HashSet<string>());
    }

    private static bool HoldsEnvelope(
        List<CombinationItem> items,
        Dictionary<string, CombinationDetail> allCombis,
        Dictionary<string, string> allCombisByName,
        string flagForCombi,
        HashSet<string> visited)
    {
        foreach (CombinationItem item in items.Where(x => x.ANAL == flagForCombi))
        {
            // A combination met again on the way down is not looked into twice.
            if (allCombisByName == null
                || !allCombisByName.TryGetValue(item.LCNAME, out string? id)
                || !allCombis.TryGetValue(id, out CombinationDetail? combi)
                || !visited.Add(id))
            {
                continue;
            }

            if (combi.iTYPE == 1 || HoldsEnvelope(combi.vCOMB, allCombis, allCombisByName, flagForCombi, visited))
            {
                return true;
            }
        }

        return false;
    }
}
