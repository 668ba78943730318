/*
 * Holds an IND concrete as plain settable properties under its TypeId and Version, which
 * MaterialDtos pairs with MaterialConcreteIND.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Concrete;

/// <summary>
/// IND concrete: Fck and the strains Epsc2 and Epscu2.
/// </summary>
internal sealed class MaterialConcreteINDDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-concrete-ind";
    public override int Version => 1;

    /// <summary>
    /// Fck, Epsc2 and Epscu2 are stored apart from Fc. No setter checks range or order, so an Epsc2
    /// above Epscu2 is kept as given.
    /// </summary>
    public double Fck { get; set; }

    public double Epsc2 { get; set; }

    public double Epscu2 { get; set; }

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
