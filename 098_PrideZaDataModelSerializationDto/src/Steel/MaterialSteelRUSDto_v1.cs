/*
 * Holds one RUS steel material on an EntityDto labelled "materials-material-steel-rus", version 1.
 * It matches the HKG and IND steel DTOs, plus a GammaM value.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Steel;

internal sealed class MaterialSteelRUSDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-steel-rus";
    public override int Version => 1;

    /// <summary>
    /// Null when not set, because the Guid is declared nullable.
    /// </summary>
    public Guid? MaterialStrength { get; set; }

    /// <summary>
    /// Defaults to 0 when unset, like the other doubles here.
    /// </summary>
    public double GammaM { get; set; }

    public double GammaOVfu { get; set; }

    public double GammaOVfy { get; set; }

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
