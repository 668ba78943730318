/*
 * Holds one USA prestressing steel material on an EntityDto labelled
 * "materials-material-prestress-steel-usa", version 1. Its Type uses the PrestressSteelTypeSIA
 * enum, and the file imports only the Common and PrestressSteel model namespaces.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.PrestressSteel;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.PrestressSteel;

internal sealed class MaterialPrestressSteelUSADto_v1 : EntityDto
{
    public override string TypeId => "materials-material-prestress-steel-usa";
    public override int Version => 1;

    /// <summary>
    /// Fpy, Fpu and Epspu default to 0 when unset.
    /// </summary>
    public double Fpy { get; set; }

    public double Fpu { get; set; }

    public double Epspu { get; set; }

    public PrestressSteelTypeSIA Type { get; set; }

    public SurfaceCharacteristicType SurfaceCharacteristic { get; set; }

    public RelaxationTableType RelaxationTableType { get; set; }

    public RelaxationClassType RelaxationClass { get; set; }

    /// <summary>
    /// Written out in full because the Reinforcement namespace is not imported in this file. It is
    /// the same DiagramType enum that the EN prestress DTO uses.
    /// </summary>
    public PrideZa.DataModel.Materials.Reinforcement.DiagramType DiagramType { get; set; }

    public ProductionType Production { get; set; }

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
