using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.Reinforcement;

/// <summary>
/// DuctilityClass is the class letter as the source gave it.
/// </summary>
public record MaterialReinforcementAUS : MaterialReinforcement
{
    public double Fsy { get; init; }

    public double Fsu { get; init; }

    public double EpsilonSy { get; init; }

    public double EpsilonSu { get; init; }

    public string DuctilityClass { get; init; }
}
