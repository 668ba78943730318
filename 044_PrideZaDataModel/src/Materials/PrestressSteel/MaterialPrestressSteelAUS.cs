/*
 * Prestressing steel that adds init-only strengths, strains, a product type and Rho1000 to the
 * inherited tendon data.
 */
namespace PrideZa.DataModel.Materials.PrestressSteel;

/// <summary>
/// Prestressing steel to AS 3600.
/// </summary>
public record MaterialPrestressSteelAUS : MaterialPrestressSteel
{
    public double Fpy { get; init; }

    public double Fpb { get; init; }

    public double EpsilonPy { get; init; }

    public double EpsilonPb { get; init; }

    /// <summary>
    /// Unset, this reads Wire.
    /// </summary>
    public PrestressSteelTypeAUS Type { get; init; }

    public double Rho1000 { get; init; }
}
