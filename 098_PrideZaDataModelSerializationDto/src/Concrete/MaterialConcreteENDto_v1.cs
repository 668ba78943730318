/*
 * Holds an EN concrete as plain settable properties under its TypeId and Version, which
 * MaterialDtos pairs with MaterialConcreteEN through a MaterialMapper.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.Concrete;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Concrete;

/// <summary>
/// EN concrete (2004). The CalculateDependentValues flag is stored beside the values it stands for,
/// and nothing is computed from it here.
/// </summary>
internal sealed class MaterialConcreteENDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-concrete-en";
    public override int Version => 1;

    public bool CalculateDependentValues { get; set; }

    public double NFactor { get; set; }

    public double Fck { get; set; }

    public double Fcm { get; set; }

    public double Fctm { get; set; }

    public double Fctk_0_05 { get; set; }

    public double Fctk_0_95 { get; set; }

    public double StoneDiameter { get; set; }

    /// <summary>
    /// The three Epsc and three Epscu strains are independent values. No setter relates them to
    /// each other or to Fck, so any combination is kept as given.
    /// </summary>
    public double Epsc1 { get; set; }

    public double Epsc2 { get; set; }

    public double Epsc3 { get; set; }

    public double Epscu1 { get; set; }

    public double Epscu2 { get; set; }

    public double Epscu3 { get; set; }

    public bool SilicaFume { get; set; }

    public bool PlainConcreteDiagram { get; set; }

    /// <summary>
    /// Unlike the HKG, IND, RUS and USA concrete DTOs, these three reuse the domain model's enum
    /// types from PrideZa.DataModel.Materials.Concrete, so this DTO depends on those enums.
    /// </summary>
    public AggregateType AggregateType { get; set; }

    public CementClass CementClass { get; set; }

    public DiagramType DiagramType { get; set; }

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
