namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Concrete to IS 456.
/// </summary>
public record MaterialConcreteIND : MaterialConcrete
{
    public double Fck { get; init; }

    public double Epsc2 { get; init; }

    public double Epscu2 { get; init; }
}
