/*
 * Steel that adds GammaM, two GammaOV factors and an optional strength-by-thickness table.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Materials.Steel;

/// <summary>
/// Steel to SP 16.13330.
/// </summary>
public record MaterialSteelRUS : MaterialSteel
{
    public double GammaM { get; init; }

    public double GammaOVfy { get; init; }

    public double GammaOVfu { get; init; }

    /// <summary>
    /// Read through GetRefNullable, so a material without a table yields null rather than throwing.
    /// </summary>
    [Aggregate]
    public MaterialStrengthOnThickness? MaterialStrength
    {
        get => GetRefNullable<MaterialStrengthOnThickness>();
        init => SetRef(value);
    }
}
