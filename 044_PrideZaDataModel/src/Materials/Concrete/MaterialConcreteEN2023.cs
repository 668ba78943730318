/*
 * A concrete record like the EN one, but typed with the 2023 enums, so its aggregate may be Other.
 * Unset values read 0, false or the first enum member.
 */
namespace PrideZa.DataModel.Materials.Concrete;

/// <summary>
/// Concrete to EN 1992-1-1 (2023).
/// </summary>
public record MaterialConcreteEN2023 : MaterialConcrete
{
    public double G { get; init; }

    public bool CalculateDependentValues { get; init; }

    public double Fck { get; init; }

    public double Fck_cube { get; init; }

    public double Epsc2 { get; init; }

    public double Epscu2 { get; init; }

    public double Fcm { get; init; }

    public double Fctm { get; init; }

    public double Fctk_0_05 { get; init; }

    public double Fctk_0_95 { get; init; }

    public double StoneDiameter { get; init; }

    /// <summary>
    /// Typed AggregateTypeEN2023, so a 2004 AggregateType needs an explicit cast to be stored here.
    /// </summary>
    public AggregateTypeEN2023 AggregateType { get; init; }

    /// <summary>
    /// Unset, this reads Slow.
    /// </summary>
    public StrengthDevelopmentClass StrengthDevelopmentClass { get; init; }
}
