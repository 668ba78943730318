/*
 * Holds version 2 of the EN reinforcement material under the same TypeId as version 1. The two
 * layouts match member for member, apart from G.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.Reinforcement;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Reinforcement;

internal sealed class MaterialReinforcementENDto_v2 : EntityDto
{
    public override string TypeId => "materials-material-reinforcement-en";
    /// <summary>
    /// Version 2 is what tells this layout apart from MaterialReinforcementENDto_v1, whose TypeId
    /// is identical.
    /// </summary>
    public override int Version => 2;

    public double G { get; set; }

    public ReinforcementType Type { get; set; }

    public Fabrication Fabrication { get; set; }

    public Class Class { get; set; }

    public double Epsuk { get; set; }

    public double CoeffFtkByFyk { get; set; }

    public double Ftk { get; set; }

    public double Fyk { get; set; }

    public DiagramType DiagramType { get; set; }

    /// <summary>
    /// Null when unset. Any ValueDto subtype can be assigned, because the property is typed as the
    /// base class.
    /// </summary>
    public ValueDto UserDiagram { get; set; }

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
