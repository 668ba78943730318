/*
 * AUS concrete given by values: three doubles beside the inherited Fc.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record MaterialConcreteAUS : MaterialConcrete
{
    public double Fcc { get; init; }

    public double Fcm { get; init; }

    public double EpsilonCp { get; init; }
}
