/*
 * USA concrete given by values, adding only Eps_0 to Fc.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record MaterialConcreteUSA : MaterialConcrete
{
    public double Eps_0 { get; init; }
}
