using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Steel;

/// <summary>
/// CAN steel. Like the USA record it carries Ry and Rt and no strength reference.
/// </summary>
internal sealed class MaterialSteelCANDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-steel-can";
    public override int Version => 1;

    public double Ry { get; set; }

    public double Rt { get; set; }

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
