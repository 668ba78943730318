/*
 * Holds version 1 of the EN reinforcement material on an EntityDto labelled
 * "materials-material-reinforcement-en". Version 2 uses the same TypeId and adds G, so Version is
 * what separates the two layouts.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.Reinforcement;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Reinforcement;

internal sealed class MaterialReinforcementENDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-reinforcement-en";
    public override int Version => 1;

    public ReinforcementType Type { get; set; }

    public Fabrication Fabrication { get; set; }

    public Class Class { get; set; }

    public double Epsuk { get; set; }

    /// <summary>
    /// Stored next to Ftk and Fyk as a separate value; nothing in this class derives any of the
    /// three from the others.
    /// </summary>
    public double CoeffFtkByFyk { get; set; }

    public double Ftk { get; set; }

    public double Fyk { get; set; }

    public DiagramType DiagramType { get; set; }

    /// <summary>
    /// Typed as the base ValueDto, so any ValueDto subtype can be assigned here. It is null when
    /// unset.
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
