/*
 * Name, E, Poisson, unit mass, the three thermal values, the default flag and Origin are all this
 * record holds; TypeId and Version are getter-only, fixed at the timber identifier and 1.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Timber;

/// <summary>
/// Timber. Only the common material properties are stored.
/// </summary>
internal sealed class MaterialTimberDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-timber";
    public override int Version => 1;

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
