/*
 * Prestressing steel with init-only strengths and a strain; its product type comes from the SIA
 * enum.
 */
namespace PrideZa.DataModel.Materials.PrestressSteel;

/// <summary>
/// Prestressing steel to ACI 318.
/// </summary>
public record MaterialPrestressSteelUSA : MaterialPrestressSteel
{
    public double Fpy { get; init; }

    public double Fpu { get; init; }

    public double Epspu { get; init; }

    /// <summary>
    /// Unset, this reads Wire.
    /// </summary>
    public PrestressSteelTypeSIA Type { get; init; }

    public SurfaceCharacteristicType SurfaceCharacteristic { get; init; }
}
