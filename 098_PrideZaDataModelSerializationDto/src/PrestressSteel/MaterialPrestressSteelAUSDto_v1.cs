/*
 * Holds one AUS prestressing steel material on an EntityDto labelled
 * "materials-material-prestress-steel-aus", version 1. Besides numbers, it stores five enum-typed
 * choices from Type to Production, each of which holds its enum's zero value when unset. It ends
 * with the wire geometry and the shared material fields.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.PrestressSteel;
using PrideZa.DataModel.Materials.Reinforcement;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.PrestressSteel;

internal sealed class MaterialPrestressSteelAUSDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-prestress-steel-aus";
    public override int Version => 1;

    public double Fpy { get; set; }

    public double Fpb { get; set; }

    public double EpsilonPy { get; set; }

    public double EpsilonPb { get; set; }

    public PrestressSteelTypeAUS Type { get; set; }

    public RelaxationTableType RelaxationTableType { get; set; }

    public RelaxationClassType RelaxationClass { get; set; }

    public DiagramType DiagramType { get; set; }

    public ProductionType Production { get; set; }

    public double Rho1000 { get; set; }

    /// <summary>
    /// NumberOfWires is an int that defaults to 0. Diameter, Area and EquivalentDiameter are
    /// separate doubles, each stored as set, independent of the others.
    /// </summary>
    public int NumberOfWires { get; set; }

    public double Diameter { get; set; }

    public double Area { get; set; }

    public double EquivalentDiameter { get; set; }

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
