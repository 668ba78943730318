/*
 * EN concrete given by its values: thirteen more doubles beside Fc, three flags and three enums.
 * Those enums are cast by number from the exchange model, so their member order must match it;
 * left unset, each takes its first member.
 */
namespace PrideZa.DataModel.Source.Materials.Concrete;

public record MaterialConcreteEN : MaterialConcrete
{
    public bool CalculateDependentValues { get; init; }

    public double NFactor { get; init; }

    public double Fck { get; init; }

    public double Fcm { get; init; }

    public double Fctm { get; init; }

    public double Fctk_0_05 { get; init; }

    public double Fctk_0_95 { get; init; }

    public double StoneDiameter { get; init; }

    public double Epsc1 { get; init; }

    public double Epsc2 { get; init; }

    public double Epsc3 { get; init; }

    public double Epscu1 { get; init; }

    public double Epscu2 { get; init; }

    public double Epscu3 { get; init; }

    public bool SilicaFume { get; init; }

    public bool PlainConcreteDiagram { get; init; }

    public AggregateType AggregateType { get; init; }

    public CementClass CementClass { get; init; }

    /// <summary>
    /// Resolves to this namespace's concrete DiagramType, not the steel one in Materials.Common.
    /// </summary>
    public DiagramType DiagramType { get; init; }
}
