using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.BoltGrade;

/// <summary>
/// Same layout as the other bolt grades but HKG. Only the TypeId string separates them.
/// </summary>
internal sealed class MaterialBoltGradeAUSDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-bolt-grade-aus";
    public override int Version => 1;

    public double Fub { get; set; }

    public double Fyb { get; set; }

    public double Elongation { get; set; }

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
