/*
 * CAN concrete given by values: a CalculateDependentValues flag and four more doubles beside the
 * inherited Fc.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record MaterialConcreteCAN : MaterialConcrete
{
    public bool CalculateDependentValues { get; init; }

    public double Fr { get; init; }

    public double Fct { get; init; }

    public double Epscp { get; init; }

    public double Epscu { get; init; }
}
