/*
 * Holds one CHN concrete material on an EntityDto labelled "materials-material-concrete-chn",
 * version 1. Unlike the AUS, CAN and EN2023 concrete DTOs, it has no CalculateDependentValues
 * flag.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Concrete;

internal sealed class MaterialConcreteCHNDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-concrete-chn";
    public override int Version => 1;

    /// <summary>
    /// Each double defaults to 0 when no value is set.
    /// </summary>
    public double Fck { get; set; }

    public double Fcc { get; set; }

    public double Ft { get; set; }

    public double FckCube { get; set; }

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
