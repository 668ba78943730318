namespace PrideZa.DataModel.Source.Materials;

/// <summary>
/// A source material given by its values: elastic, mass and thermal properties.
/// </summary>
public abstract record MaterialParametricBase : MaterialBase
{
    public double E { get; init; }

    public double Poisson { get; init; }

    public double UnitMass { get; init; }

    public double SpecificHeatCapacity { get; init; }

    public double ThermalExpansion { get; init; }

    public double ThermalConductivity { get; init; }

    public bool IsDefaultMaterial { get; init; }
}
