/*
 * Holds one CAN concrete material as get/set properties on an EntityDto labelled
 * "materials-material-concrete-can", version 1, with no behaviour of its own.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Concrete;

internal sealed class MaterialConcreteCANDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-concrete-can";
    public override int Version => 1;

    /// <summary>
    /// The members from Fr to Fc are specific to this type, and all default to 0 or false. Name
    /// through Origin form the block that closes most material DTOs here.
    /// </summary>
    public double Fr { get; set; }

    public double Fct { get; set; }

    public double Epscp { get; set; }

    public double Epscu { get; set; }

    public bool CalculateDependentValues { get; set; }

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
