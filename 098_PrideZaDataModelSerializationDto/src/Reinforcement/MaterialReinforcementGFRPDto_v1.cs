/*
 * Holds one GFRP reinforcement material on an EntityDto, version 1, with FFk0, FFk, EpsUls and a
 * BarSurface choice ahead of the shared material fields.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.Reinforcement;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Reinforcement;

internal sealed class MaterialReinforcementGFRPDto_v1 : EntityDto
{
    /// <summary>
    /// Unlike most type ids here, this one has no "materials-" prefix, so it must be used exactly
    /// as written.
    /// </summary>
    public override string TypeId => "material-reinforcement-gfrp";
    public override int Version => 1;

    public double FFk0 { get; set; }

    public double FFk { get; set; }

    public double EpsUls { get; set; }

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
