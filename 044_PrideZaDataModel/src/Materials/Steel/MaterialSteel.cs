using PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Materials.Steel;

/// <summary>
/// Structural steel: yield and ultimate strength.
/// </summary>
public abstract record MaterialSteel : MaterialBase
{
    public double Fy { get; init; }

    public double Fu { get; init; }
}
