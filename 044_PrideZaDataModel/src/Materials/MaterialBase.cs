using PrideZa.DataModel.Common;

namespace PrideZa.DataModel.Materials;

/// <summary>
/// A material of the check model: its name, elastic, mass and thermal properties, and where it came
/// from. The kinds (steel, concrete, welding, ...) and their design codes derive from it.
/// </summary>
public abstract record MaterialBase : Entity
{
    public string Name { get; init; }

    /// <summary>
    /// Young's modulus [Pa].
    /// </summary>
    public double E { get; init; }

    public double Poisson { get; init; }

    /// <summary>
    /// Mass per unit volume [kg/m3].
    /// </summary>
    public double UnitMass { get; init; }

    public double SpecificHeatCapacity { get; init; }

    public double ThermalExpansion { get; init; }

    public double ThermalConductivity { get; init; }

    public bool IsDefaultMaterial { get; init; }

    public EntityOrigin Origin { get; init; }
}
