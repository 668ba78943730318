/*
 * Holds one EN2023 concrete material on an EntityDto labelled
 * "materials-material-concrete-en2023", version 1, as get/set properties with no logic. It is the
 * only concrete DTO here with a G value or with enum-typed members.
 */
using PrideZa.DataModel.Common;
using PrideZa.DataModel.Materials.Concrete;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.Concrete;

internal sealed class MaterialConcreteEN2023Dto_v1 : EntityDto
{
    public override string TypeId => "materials-material-concrete-en2023";
    public override int Version => 1;

    /// <summary>
    /// G defaults to 0, as does every double in this class.
    /// </summary>
    public double G { get; set; }

    /// <summary>
    /// Stored only as a plain flag that defaults to false; nothing in this class acts on it.
    /// </summary>
    public bool CalculateDependentValues { get; set; }

    public double Fck { get; set; }

    public double Fck_cube { get; set; }

    public double Epsc2 { get; set; }

    public double Epscu2 { get; set; }

    public double Fcm { get; set; }

    public double Fctm { get; set; }

    public double Fctk_0_05 { get; set; }

    public double Fctk_0_95 { get; set; }

    public double StoneDiameter { get; set; }

    /// <summary>
    /// These enum types come from PrideZa.DataModel.Materials.Concrete.
    /// </summary>
    public AggregateTypeEN2023 AggregateType { get; set; }

    /// <summary>
    /// The property and its enum type share a name, which C# allows. An unset value holds the
    /// enum's zero value.
    /// </summary>
    public StrengthDevelopmentClass StrengthDevelopmentClass { get; set; }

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
