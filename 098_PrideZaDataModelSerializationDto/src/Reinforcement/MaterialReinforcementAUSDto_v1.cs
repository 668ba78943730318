/*
 * Holds one AUS reinforcement material on an EntityDto labelled
 * "materials-material-reinforcement-aus", version 1: four strength and strain values, three enum
 * choices, then the shared material fields.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.Reinforcement;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Reinforcement;

internal sealed class MaterialReinforcementAUSDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-reinforcement-aus";
    public override int Version => 1;

    public double Fsy { get; set; }

    public double Fsu { get; set; }

    public double EpsilonSy { get; set; }

    public double EpsilonSu { get; set; }

    /// <summary>
    /// These enum types are shared with PrideZa.DataModel.Materials.Reinforcement.
    /// </summary>
    public DuctilityClass DuctilityClass { get; set; }

    /// <summary>
    /// Like DuctilityClass, DiagramType and BarSurface hold their enum's zero value when not set.
    /// </summary>
    public DiagramType DiagramType { get; set; }

    public BarSurface BarSurface { get; set; }

    /// <summary>
    /// Name through Origin form the same block that closes most material DTOs in this set.
    /// </summary>
    public string Name { get; set; }

    public double E { get; set; }

    public double Poisson { get; set; }

    public double UnitMass { get; set; }

    public double SpecificHeatCapacity { get; set; }

    public double ThermalExpansion { get; set; }

    public double ThermalConductivity { get; set; }

    public bool IsDefaultMaterial { get; set; }

    public EntityOrigin Origin { get; set; }
}
