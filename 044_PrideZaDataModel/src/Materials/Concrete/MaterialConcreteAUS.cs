/*
 * A concrete record whose init-only values sit beside the inherited Fc. CalculateDependentValues
 * is only a stored flag, and no code here derives one value from another.
 */
namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Concrete to AS 3600.
/// </summary>
public record MaterialConcreteAUS : MaterialConcrete
{
    /// <summary>
    /// Reads false when left out of the initializer.
    /// </summary>
    public bool CalculateDependentValues { get; init; }

    public double Fcc { get; init; }

    public double Fcm { get; init; }

    public double EpsilonCp { get; init; }

    public double Fct { get; init; }

    public double Fctf { get; init; }
}
