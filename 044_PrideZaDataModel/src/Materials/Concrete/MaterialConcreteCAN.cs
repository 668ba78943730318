/*
 * A concrete record of init-only values. CalculateDependentValues is a plain flag that derives
 * nothing inside the record.
 */
namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Concrete to CSA A23.3.
/// </summary>
public record MaterialConcreteCAN : MaterialConcrete
{
    public bool CalculateDependentValues { get; init; }

    public double Fr { get; init; }

    public double Fct { get; init; }

    public double Epscp { get; init; }

    public double Epscu { get; init; }
}
