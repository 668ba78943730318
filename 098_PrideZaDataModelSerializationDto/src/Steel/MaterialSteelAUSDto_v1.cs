/*
 * Plain record of an AUS steel material for storage: settable members hold the PhiOM factors, Fy,
 * Fu and the common material properties, while TypeId and Version are fixed getter-only overrides
 * that tag the record.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Steel;

/// <summary>
/// AUS steel: the PhiOM factors and an optional strength record.
/// </summary>
internal sealed class MaterialSteelAUSDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-steel-aus";
    public override int Version => 1;

    /// <summary>
    /// Id of the strength record, not the record itself; null means there is none.
    /// </summary>
    public Guid? MaterialStrength { get; set; }

    public double PhiOMFy { get; set; }

    public double PhiOMFu { get; set; }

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
