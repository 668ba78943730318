/*
 * Reinforcement that adds four init-only strength and strain values, a ductility class and a
 * diagram type.
 */
using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Materials.Reinforcement;

/// <summary>
/// Reinforcement to AS 3600.
/// </summary>
public record MaterialReinforcementAUS : MaterialReinforcement
{
    public double Fsy { get; init; }

    public double Fsu { get; init; }

    public double EpsilonSy { get; init; }

    public double EpsilonSu { get; init; }

    /// <summary>
    /// Unset, this reads L.
    /// </summary>
    public DuctilityClass DuctilityClass { get; init; }

    /// <summary>
    /// The reinforcement DiagramType; unset, it reads BilinearWithInclinedTopBranch.
    /// </summary>
    public DiagramType DiagramType { get; init; }
}
