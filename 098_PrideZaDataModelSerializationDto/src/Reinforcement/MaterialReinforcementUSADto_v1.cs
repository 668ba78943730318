/*
 * Holds one USA reinforcement material on an EntityDto labelled
 * "materials-material-reinforcement-usa", version 1. It stores Epssu, Fy, Fu and a BarSurface
 * choice, then the shared material fields, with no logic.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.Reinforcement;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Reinforcement;

internal sealed class MaterialReinforcementUSADto_v1 : EntityDto
{
    public override string TypeId => "materials-material-reinforcement-usa";
    public override int Version => 1;

    public double Epssu { get; set; }

    public double Fy { get; set; }

    public double Fu { get; set; }

    /// <summary>
    /// Holds the enum's zero value when not set, like every enum member in these DTOs.
    /// </summary>
    public BarSurface BarSurface { get; set; }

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
