/*
 * Holds one EN prestressing steel material on an EntityDto labelled
 * "materials-material-prestress-steel-en", version 1. It carries a CalculateDependentValues flag,
 * strength and strain values, six enum choices and the wire geometry, with no logic.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.PrestressSteel;
using PrideZa.DataModel.Materials.Reinforcement;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.PrestressSteel;

internal sealed class MaterialPrestressSteelENDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-prestress-steel-en";
    public override int Version => 1;

    /// <summary>
    /// Defaults to false; the class only stores it.
    /// </summary>
    public bool CalculateDependentValues { get; set; }

    public double Fm { get; set; }

    public double Fp01 { get; set; }

    public double Agt { get; set; }

    public double Fr { get; set; }

    public double Fpk { get; set; }

    public double Fp01k { get; set; }

    public double Epsuk { get; set; }

    public PrestressSteelType Type { get; set; }

    public SurfaceCharacteristicType SurfaceCharacteristic { get; set; }

    public RelaxationTableType RelaxationTableType { get; set; }

    public RelaxationClassType RelaxationClass { get; set; }

    public ProductionType Production { get; set; }

    /// <summary>
    /// Qualified with the Reinforcement namespace so that the name resolves to that namespace's
    /// DiagramType, even though PrestressSteel is imported too.
    /// </summary>
    public PrideZa.DataModel.Materials.Reinforcement.DiagramType DiagramType { get; set; }

    /// <summary>
    /// The wire count is an int that defaults to 0. The diameter and area values beside it are
    /// independent doubles.
    /// </summary>
    public int NumberOfWires { get; set; }

    public double Diameter { get; set; }

    public double Area { get; set; }

    public double EquivalentDiameter { get; set; }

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
