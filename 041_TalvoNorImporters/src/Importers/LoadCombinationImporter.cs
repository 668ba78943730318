using MidasNX.Contracts.Models;

namespace TalvoNor.Importers;

/// <summary>The rules of the Midas combinations the link imports results of.</summary>
internal static class LoadCombinationImporter
{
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
