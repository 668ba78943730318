/*
 * HKG concrete given by values, adding Fcu and Epscu2 to Fc.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record MaterialConcreteHKG : MaterialConcrete
{
    public double Fcu { get; init; }

    public double Epscu2 { get; init; }
}
