/*
 * Steel that adds two GammaOV factors and an optional strength-by-thickness table, with the same
 * shape as IND.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Materials.Steel;

/// <summary>
/// Steel to the Hong Kong code.
/// </summary>
public record MaterialSteelHKG : MaterialSteel
{
    public double GammaOVfy { get; init; }

    public double GammaOVfu { get; init; }

    /// <summary>
    /// Stored through GetRefNullable and SetRef; an absent table reads null.
    /// </summary>
    [Aggregate]
    public MaterialStrengthOnThickness? MaterialStrength
    {
        get => GetRefNullable<MaterialStrengthOnThickness>();
        init => SetRef(value);
    }
}
