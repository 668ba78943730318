/*
 * CHN concrete given by values, adding only Fck to Fc.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record MaterialConcreteCHN : MaterialConcrete
{
    public double Fck { get; init; }
}
