/*
 * Reinforcement with three init-only values and none of the enums the other codes add.
 */
using PrideZa.DataModel.Common.Geometry2D;

namespace PrideZa.DataModel.Materials.Reinforcement;

/// <summary>
/// Reinforcement to ACI 318.
/// </summary>
public record MaterialReinforcementUSA : MaterialReinforcement
{
    public double Epssu { get; init; }

    public double Fy { get; init; }

    public double Fu { get; init; }
}
