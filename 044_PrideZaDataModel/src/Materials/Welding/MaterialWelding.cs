using PrideZa.DataModel.Common.Enums;

namespace PrideZa.DataModel.Materials.Welding;

/// <summary>
/// A weld metal (electrode) material.
/// </summary>
public abstract record MaterialWelding : MaterialBase
{
    public double Fy { get; init; }

    public double Fu { get; init; }
}
