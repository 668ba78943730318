/*
 * Holds a steel material entity labelled "placeholder-material-steel", version 1, with only Fy, Fu
 * and the shared material fields.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Steel;

internal sealed class PlaceholderMaterialSteelDto_v1 : EntityDto
{
    /// <summary>
    /// This type id has no "materials-" prefix, so it must be matched exactly as written.
    /// </summary>
    public override string TypeId => "placeholder-material-steel";
    public override int Version => 1;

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
