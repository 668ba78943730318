namespace PrideZa.DataModel.Source.Materials.Concrete;

/// <summary>
/// A source concrete given by its values.
/// </summary>
public abstract record MaterialConcrete : MaterialParametricBase
{
    public double Fc { get; init; }
}
