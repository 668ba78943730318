/*
 * Steel that adds F, two factors and an optional strength-by-thickness table; each level of that
 * table also carries an F.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Materials.Steel;

/// <summary>
/// Steel to GB 50017.
/// </summary>
public record MaterialSteelCHN : MaterialSteel
{
    public double F { get; init; }

    public double PhiOMFy { get; init; }

    public double PhiOMFu { get; init; }

    /// <summary>
    /// Held through the entity's reference slots; when absent, it reads null.
    /// </summary>
    [Aggregate]
    public MaterialStrengthOnThickness? MaterialStrength
    {
        get => GetRefNullable<MaterialStrengthOnThickness>();
        init => SetRef(value);
    }
}
