/*
 * Holds one AUS concrete material as plain get/set properties on an EntityDto, labelled
 * "materials-material-concrete-aus" with version 1. No logic runs here, so every value reads back
 * exactly as it was set.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Concrete;

internal sealed class MaterialConcreteAUSDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-concrete-aus";
    public override int Version => 1;

    /// <summary>
    /// Defaults to false when not set; the doubles default to 0, Name to null, and Origin to its
    /// enum's zero value.
    /// </summary>
    public bool CalculateDependentValues { get; set; }

    public double Fcc { get; set; }

    public double Fcm { get; set; }

    public double EpsilonCp { get; set; }

    public double Fct { get; set; }

    public double Fctf { get; set; }

    public double Fc { get; set; }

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
