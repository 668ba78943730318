namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Concrete to the Hong Kong code.
/// </summary>
public record MaterialConcreteHKG : MaterialConcrete
{
    public double Fcu { get; init; }

    public double Epscu2 { get; init; }
}
