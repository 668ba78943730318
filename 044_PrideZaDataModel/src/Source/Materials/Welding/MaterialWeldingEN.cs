/*
 * EN weld metal given by values: BetaW, BetaWMod and a UseBetaWMod flag beside Fy and Fu.
 */
using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Source.Materials.Welding;

public record MaterialWeldingEN : MaterialWelding
{
    public double BetaW { get; init; }

    public double BetaWMod { get; init; }

    public bool UseBetaWMod { get; init; }
}
