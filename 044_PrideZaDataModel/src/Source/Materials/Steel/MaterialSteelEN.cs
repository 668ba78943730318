/*
 * EN steel given by values: Fy40 and Fu40 beside the inherited Fy and Fu, a stress-strain diagram
 * enum, and an optional thickness-dependent strength table marked Aggregate and held through
 * SetRef.
 */
using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Source.Materials.Steel;

public record MaterialSteelEN : MaterialSteel
{
    public double Fy40 { get; init; }

    public double Fu40 { get; init; }

    public StressStrainDiagramType StressStrainDiagramType { get; init; }

    [Aggregate]
    public MaterialStrengthOnThickness? MaterialStrength
    {
        get => GetRefNullable<MaterialStrengthOnThickness>();
        init => SetRef(value);
    }
}
