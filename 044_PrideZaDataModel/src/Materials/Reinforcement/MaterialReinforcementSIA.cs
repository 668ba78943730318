/*
 * Reinforcement that reuses the EN enums for type, fabrication and class beside its own strength,
 * strain and coefficient values. Unset enums read Bars, HotRolled and A.
 */
namespace PrideZa.DataModel.Materials.Reinforcement;

/// <summary>
/// Reinforcement to SIA 262.
/// </summary>
public record MaterialReinforcementSIA : MaterialReinforcement
{
    public ReinforcementType Type { get; init; }

    public Fabrication Fabrication { get; init; }

    public Class Class { get; init; }

    public double Fsk { get; init; }

    public double Ftk { get; init; }

    public double Epsuk { get; init; }

    public double Epsud { get; init; }

    public double CoeffKs { get; init; }

    /// <summary>
    /// Unset, this reads BilinearWithInclinedTopBranch.
    /// </summary>
    public DiagramType DiagramType { get; init; }
}
