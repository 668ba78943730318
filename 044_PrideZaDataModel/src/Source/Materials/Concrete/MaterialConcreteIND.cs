/*
 * IND concrete given by values; the same single Fck as CHN.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record MaterialConcreteIND : MaterialConcrete
{
    public double Fck { get; init; }
}
