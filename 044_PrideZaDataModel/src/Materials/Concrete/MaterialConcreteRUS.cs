namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Concrete to SP 63.13330.
/// </summary>
public record MaterialConcreteRUS : MaterialConcrete
{
    public double Fck { get; init; }
}
