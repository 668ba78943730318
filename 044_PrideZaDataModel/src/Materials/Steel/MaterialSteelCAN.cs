using PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Materials.Steel;

/// <summary>
/// Steel to CSA S16.
/// </summary>
public record MaterialSteelCAN : MaterialSteel
{
    public double Ry { get; init; }

    public double Rt { get; init; }
}
