/*
 * Holds a USA concrete as plain settable properties under its TypeId and Version, which
 * MaterialDtos pairs with MaterialConcreteUSA.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Concrete;

/// <summary>
/// USA concrete. The CalculateDependentValues flag is stored beside Eps_0, and nothing is computed here.
/// </summary>
internal sealed class MaterialConcreteUSADto_v1 : EntityDto
{
    public override string TypeId => "materials-material-concrete-usa";
    public override int Version => 1;

    public bool CalculateDependentValues { get; set; }

    /// <summary>
    /// Eps_0 is written as given whatever CalculateDependentValues holds. The flag and the value
    /// are two unlinked properties, and any double, NaN included, is accepted.
    /// </summary>
    public double Eps_0 { get; set; }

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
