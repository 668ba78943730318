/*
 * CHN steel given by values; same members as the AUS record: PhiOMFy, PhiOMFu and an optional
 * strength table marked Aggregate, stored via SetRef.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Source.Materials.Steel;

public record MaterialSteelCHN : MaterialSteel
{
    public double PhiOMFy { get; init; }

    public double PhiOMFu { get; init; }

    [Aggregate]
    public MaterialStrengthOnThickness? MaterialStrength
    {
        get => GetRefNullable<MaterialStrengthOnThickness>();
        init => SetRef(value);
    }
}
