/*
 * RUS concrete given by values; one Fck beside the inherited Fc.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record MaterialConcreteRUS : MaterialConcrete
{
    public double Fck { get; init; }
}
