/*
 * IND steel given by values; shaped like the HKG record, with GammaOVfy, GammaOVfu and an optional
 * strength table marked Aggregate.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Source.Materials.Steel;

public record MaterialSteelIND : MaterialSteel
{
    public double GammaOVfy { get; init; }

    public double GammaOVfu { get; init; }

    [Aggregate]
    public MaterialStrengthOnThickness? MaterialStrength
    {
        get => GetRefNullable<MaterialStrengthOnThickness>();
        init => SetRef(value);
    }
}
