/*
 * Holds one HKG steel material on an EntityDto labelled "materials-material-steel-hkg", version 1.
 * Its members match the IND steel DTO exactly.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Steel;

internal sealed class MaterialSteelHKGDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-steel-hkg";
    public override int Version => 1;

    /// <summary>
    /// A nullable Guid, so it is left null when no value is given; a reader must check HasValue
    /// before using it. GammaOVfu and GammaOVfy below default to 0.
    /// </summary>
    public Guid? MaterialStrength { get; set; }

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
