/*
 * Steel that adds two init-only factors and an optional strength-by-thickness table.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Materials.Steel;

/// <summary>
/// Steel to AS 4100.
/// </summary>
public record MaterialSteelAUS : MaterialSteel
{
    public double PhiOMFy { get; init; }

    public double PhiOMFu { get; init; }

    /// <summary>
    /// Held through GetRefNullable and SetRef, not a field; when absent, it reads null.
    /// </summary>
    [Aggregate]
    public MaterialStrengthOnThickness? MaterialStrength
    {
        get => GetRefNullable<MaterialStrengthOnThickness>();
        init => SetRef(value);
    }
}
