/*
 * Plain record of a CHN weld metal: beside Fy, Fu and the common material properties it stores the
 * loading as a WeldLoadTypeCHN value; TypeId and Version are fixed getter-only overrides.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.Welding;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Welding;

/// <summary>
/// CHN weld metal with the kind of loading it is checked for.
/// </summary>
internal sealed class MaterialWeldingCHNDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-welding-chn";
    public override int Version => 1;

    /// <summary>
    /// The one member this record has beyond the layout shared by the other weld DTOs.
    /// </summary>
    public WeldLoadTypeCHN Loading { get; set; }

    public double Fy { get; set; }

    public double Fu { get; set; }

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
