using PrideZa.DataModel.Source.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Source.Materials.Steel;

/// <summary>
/// A source steel given by its values.
/// </summary>
public abstract record MaterialSteel : MaterialParametricBase
{
    public double Fy { get; init; }

    public double Fu { get; init; }
}
