using PrideZa.DataModel.Materials.Reinforcement;

namespace PrideZa.DataModel.Materials.PrestressSteel;

/// <summary>
/// Prestressing steel: a tendon of NumberOfWires wires, its relaxation and its stress-strain diagram.
/// </summary>
public abstract record MaterialPrestressSteel : MaterialBase
{
    public int NumberOfWires { get; init; }

    public double Diameter { get; init; }

    public double Area { get; init; }

    public double EquivalentDiameter { get; init; }

    public RelaxationTableType RelaxationTableType { get; init; }

    public RelaxationClassType RelaxationClass { get; init; }

    public ProductionType Production { get; init; }

    public DiagramType DiagramType { get; init; }
}
