/*
 * Holds one SIA reinforcement material on an EntityDto, version 1. It uses the same
 * ReinforcementType, Fabrication and Class enums as the EN reinforcement DTOs, and adds Fsk, Epsud
 * and CoeffKs.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.Reinforcement;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Reinforcement;

internal sealed class MaterialReinforcementSIADto_v1 : EntityDto
{
    /// <summary>
    /// Like the GFRP type id, this string lacks the "materials-" prefix that most others carry, so
    /// it must be matched exactly as written.
    /// </summary>
    public override string TypeId => "material-reinforcement-sia";
    public override int Version => 1;

    public ReinforcementType Type { get; set; }

    public Fabrication Fabrication { get; set; }

    public Class Class { get; set; }

    public double Fsk { get; set; }

    public double Ftk { get; set; }

    public double Epsuk { get; set; }

    public double Epsud { get; set; }

    public double CoeffKs { get; set; }

    public DiagramType DiagramType { get; set; }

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
