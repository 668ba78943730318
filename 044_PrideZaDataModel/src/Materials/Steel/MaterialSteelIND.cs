/*
 * Steel with the same members as HKG: two factors and an optional thickness table.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Materials.Steel;

/// <summary>
/// Steel to IS 800.
/// </summary>
public record MaterialSteelIND : MaterialSteel
{
    public double GammaOVfy { get; init; }

    public double GammaOVfu { get; init; }

    /// <summary>
    /// Marked Aggregate and stored via SetRef; when absent, it reads null.
    /// </summary>
    [Aggregate]
    public MaterialStrengthOnThickness? MaterialStrength
    {
        get => GetRefNullable<MaterialStrengthOnThickness>();
        init => SetRef(value);
    }
}
