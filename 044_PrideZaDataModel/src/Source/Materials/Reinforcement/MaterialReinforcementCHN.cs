/*
 * CHN reinforcement given by values, adding Fy and Epssu to BarSurface.
 */
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.Reinforcement;

public record MaterialReinforcementCHN : MaterialReinforcement
{
    public double Fy { get; init; }

    public double Epssu { get; init; }
}
