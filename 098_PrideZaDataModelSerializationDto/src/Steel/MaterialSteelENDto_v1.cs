using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Steel;

/// <summary>
/// EN steel. Fy40 and Fu40 are the strengths for thicknesses over 40 mm; there is no strength reference.
/// </summary>
internal sealed class MaterialSteelENDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-steel-en";
    public override int Version => 1;

    public double Fy40 { get; set; }

    public double Fu40 { get; set; }

    public double GammaOVfy { get; set; }

    public double GammaOVfu { get; set; }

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
