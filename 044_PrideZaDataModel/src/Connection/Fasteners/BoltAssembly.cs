using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Materials.BoltGrade;

namespace PrideZa.DataModel.Connection.Fasteners;

/// <summary>
/// A bolt with its nut and washers, and the grade it is made of [m, m2].
/// </summary>
public record BoltAssembly : Entity
{
    public string Name { get; init; }

    [Reference]
    public MaterialBoltGrade? BoltGrade
    {
        get => GetRefNullable<MaterialBoltGrade>();
        init => SetRef(value);
    }

    public double Diameter { get; init; }

    public double Borehole { get; init; }

    public double HeadDiameter { get; init; }

    public double DiagonalHeadDiameter { get; init; }

    public double HeadHeight { get; init; }

    public double GrossArea { get; init; }

    public double TensileStressArea { get; init; }

    public double NutThickness { get; init; }

    public double WasherThickness { get; init; }

    public bool WasherAtHead { get; init; }

    public bool WasherAtNut { get; init; }
}
