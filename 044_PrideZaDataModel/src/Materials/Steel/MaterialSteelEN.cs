using PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Materials.Steel;

/// <summary>
/// Steel to EN 1993.
/// </summary>
public record MaterialSteelEN : MaterialSteel
{
    /// <summary>
    /// Yield strength for thicknesses over 40 mm.
    /// </summary>
    public double Fy40 { get; init; }

    public double Fu40 { get; init; }

    public double GammaOVfy { get; init; }

    public double GammaOVfu { get; init; }
}
