/*
 * Prestressing steel with init-only strengths, strains, a product type and a surface.
 * CalculateDependentValues is a plain flag, and nothing here fills one value from another.
 */
namespace PrideZa.DataModel.Materials.PrestressSteel;

/// <summary>
/// Prestressing steel to EN 1992-1-1.
/// </summary>
public record MaterialPrestressSteelEN : MaterialPrestressSteel
{
    public bool CalculateDependentValues { get; init; }

    public double Fm { get; init; }

    public double Fp01 { get; init; }

    public double Agt { get; init; }

    public double Fr { get; init; }

    public double Fpk { get; init; }

    public double Fp01k { get; init; }

    public double Epsuk { get; init; }

    /// <summary>
    /// Unset, this reads Wire.
    /// </summary>
    public PrestressSteelType Type { get; init; }

    /// <summary>
    /// Unset, this reads Plain.
    /// </summary>
    public SurfaceCharacteristicType SurfaceCharacteristic { get; init; }
}
