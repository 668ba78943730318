using PrideZa.DataModel.Source.Materials.Common;

namespace PrideZa.DataModel.Source.Materials.PrestressSteel;

/// <summary>
/// A source prestressing steel given by its values: a tendon of NumberOfWires wires.
/// </summary>
public abstract record MaterialPrestressSteel : MaterialParametricBase
{
    public int NumberOfWires { get; init; }

    public double Diameter { get; init; }

    public double Area { get; init; }

    public double EquivalentDiameter { get; init; }
}
