namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Concrete to ACI 318.
/// </summary>
public record MaterialConcreteUSA : MaterialConcrete
{
    public bool CalculateDependentValues { get; init; }

    public double Eps_0 { get; init; }
}
