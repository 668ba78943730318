using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Source.Materials.Welding;

/// <summary>
/// A source weld metal given by its values.
/// </summary>
public abstract record MaterialWelding : MaterialParametricBase
{
    public double Fy { get; init; }

    public double Fu { get; init; }
}
