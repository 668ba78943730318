/*
 * Plain record of an HKG weld metal: the EnElectrode flag joins Fy, Fu and the common material
 * properties, with TypeId and Version as fixed getter-only overrides.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Welding;

/// <summary>
/// HKG weld metal; EnElectrode marks an electrode to EN standards.
/// </summary>
internal sealed class MaterialWeldingHKGDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-welding-hkg";
    public override int Version => 1;

    /// <summary>
    /// False by default, so a record built without setting it carries no EN electrode mark.
    /// </summary>
    public bool EnElectrode { get; set; }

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
