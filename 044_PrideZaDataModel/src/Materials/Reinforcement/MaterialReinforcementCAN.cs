/*
 * Reinforcement with three init-only values, a grade type and a diagram type, and no logic.
 */
using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Materials.Reinforcement;

/// <summary>
/// Reinforcement to CSA A23.3.
/// </summary>
public record MaterialReinforcementCAN : MaterialReinforcement
{
    public double Fsy { get; init; }

    public double Fsu { get; init; }

    public double EpsilonSu { get; init; }

    /// <summary>
    /// Unset, this reads R.
    /// </summary>
    public GradeType GradeType { get; init; }

    /// <summary>
    /// Unset, this reads BilinearWithInclinedTopBranch.
    /// </summary>
    public DiagramType DiagramType { get; init; }
}
