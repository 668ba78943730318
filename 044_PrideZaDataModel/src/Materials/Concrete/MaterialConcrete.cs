namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Concrete: its characteristic compressive strength Fc.
/// </summary>
public abstract record MaterialConcrete : MaterialBase
{
    public double Fc { get; init; }
}
