/*
 * Bundles five read-only code lists (regions, design types, standards, method groups and steel
 * guidelines) and lets callers find regions by their default concrete standard.
 */
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Elteza.ConnectionsClient.Models;

public sealed record EltezaCodeLists(
    IReadOnlyList<EltezaRegion> Regions,
    IReadOnlyList<EltezaDesignType> DesignTypes,
    IReadOnlyList<EltezaNamedId> DesignStandards,
    IReadOnlyList<EltezaDesignMethodGroup> DesignMethodGroups,
    IReadOnlyList<EltezaSteelGuideline> SteelGuidelines)
{
    /// <summary>
    /// The Where is deferred and reruns on each enumeration; an id that matches no region yields an
    /// empty sequence.
    /// </summary>
    public IEnumerable<EltezaRegion> GetRegionsWithDefaultDesignStandard(int designStandardId)
        => Regions.Where(region => region.DefaultConcreteDesignStandardId == designStandardId);
}
