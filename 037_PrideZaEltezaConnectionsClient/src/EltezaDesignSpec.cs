using PrideZa.SolutionRepository.Models;

namespace PrideZa.Elteza.ConnectionsClient;

/// <summary>
/// Identifies a Elteza connection request by current design coding settings and element selections.
/// </summary>
/// <param name="DesignData">PrideZa design data (codes, national annex, parameters).</param>
/// <param name="FamilyId">Active Elteza device family id (0 when unset).</param>
/// <param name="TypeId">Active Elteza device type id (0 when unset).</param>
/// <param name="SizeId">Active Elteza device size id (0 when unset).</param>
public readonly record struct EltezaDesignSpec(
    DesignData DesignData,
    int FamilyId,
    int TypeId,
    int SizeId)
{
    /// <summary>
    /// A spec is complete only when family, type and size are all set; an id left at 0 counts as
    /// unset.
    /// </summary>
    public bool IsComplete => FamilyId != 0 && TypeId != 0 && SizeId != 0;
}
