using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Materials.Welding;

/// <summary>
/// Weld metal to EN 1993-1-8: the correlation factor BetaW, or BetaWMod where UseBetaWMod is set.
/// </summary>
public record MaterialWeldingEN : MaterialWelding
{
    public double BetaW { get; init; }

    public double BetaWMod { get; init; }

    public bool UseBetaWMod { get; init; }
}
