namespace PrideZa.DataModel.Source.Materials.Concrete;

/// <summary>
/// Cement class of EN concrete; the values follow the exchange model's enum, cast by number.
/// </summary>
public enum CementClass
{
    S,
    N,
    R,
}
