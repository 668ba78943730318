/*
 * Plain record of an EN weld metal: BetaW, BetaWMod and UseBetaWMod sit beside Fy, Fu and the
 * common material properties, and TypeId and Version are fixed getter-only overrides.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Welding;

/// <summary>
/// EN weld metal: BetaW, and BetaWMod with the UseBetaWMod flag that selects it.
/// </summary>
internal sealed class MaterialWeldingENDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-welding-en";
    public override int Version => 1;

    public double BetaW { get; set; }

    /// <summary>
    /// Kept whatever UseBetaWMod holds, so both values survive storage and the flag can be switched
    /// back.
    /// </summary>
    public double BetaWMod { get; set; }

    public bool UseBetaWMod { get; set; }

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
