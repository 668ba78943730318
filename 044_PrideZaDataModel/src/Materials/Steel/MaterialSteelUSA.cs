/*
 * Steel that adds only Ry and Rt, the same two values as CAN.
 */
using PrideZa.DataModel.Materials.Steel.MaterialStrength;

namespace PrideZa.DataModel.Materials.Steel;

/// <summary>
/// Steel to AISC 360.
/// </summary>
public record MaterialSteelUSA : MaterialSteel
{
    public double Ry { get; init; }

    public double Rt { get; init; }
}
