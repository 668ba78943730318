/*
 * Holds one CAN reinforcement material on an EntityDto labelled
 * "materials-material-reinforcement-can", version 1. It has EpsilonSu but no EpsilonSy, and it
 * uses a GradeType enum where the AUS reinforcement DTO has DuctilityClass.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.Reinforcement;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Reinforcement;

internal sealed class MaterialReinforcementCANDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-reinforcement-can";
    public override int Version => 1;

    public double Fsy { get; set; }

    public double Fsu { get; set; }

    public double EpsilonSu { get; set; }

    /// <summary>
    /// GradeType, DiagramType and BarSurface take their enum's zero value when unset.
    /// </summary>
    public GradeType GradeType { get; set; }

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
