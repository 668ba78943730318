namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Cement class of EN 1992 concrete.
/// </summary>
public enum CementClass
{
    S,
    N,
    R,
}
