/*
 * Registers how Eurocode concrete materials appear in the property grid. Setup creates one named
 * group, then adds each property of IMatConcreteEN2004 with a display symbol, a localized tooltip,
 * that group, a unit type and a positivity check. Every row refers back to the single group
 * object, so the group must be built first. The last three settings are bound through their string
 * form, so they carry no unit or validator.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using CI.StructModel.Libraries.Material.ECEN;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

/// <summary>
/// Handles only IMatConcreteEN2004 objects; the Hong Kong and Indian resources configure their own
/// material interfaces in the same builder style.
/// </summary>
internal class MaterialConcreteEcenResource : IPropertyGridResource<IMatConcreteEN2004>
{
	/// <summary>
	/// Group identifier passed to AddGroup, distinct from the ids used by the other concrete
	/// resources.
	/// </summary>
	private static readonly string PropertiesGroupId = "material_concrete_ecen";

	public void Setup(PGBuilder<IMatConcreteEN2004> builder, IPropertyGridRepository repository)
	{
		// The group is created before any property because every AddProperty chain below passes
		// group1 to WithGroup.
		GroupConfiguration group1 = builder.AddGroup(PropertiesGroupId).WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ECEN_standard);
		// Only this row sets an automation id, so fck is the one Eurocode field reachable by that
		// identifier; the other rows carry a name and tooltip only.
		builder.AddProperty(x => x.Fck).WithName("f_(ck)").WithAutomationId("fck")
			.WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
			.WithGroup(group1)
			.WithUnit(PGUnitType.ConcreteStrength)
			.ShouldBePositive();
		// The modulus uses the ConcreteStrength unit type, the same as the strengths around it, so
		// it follows the same unit setting.
		builder.AddProperty(x => x.Ecm).WithName("E_(cm)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete)
			.WithGroup(group1)
			.WithUnit(PGUnitType.ConcreteStrength)
			.ShouldBePositive();
		builder.AddProperty(x => x.Fcm).WithName("f_(cm)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpFcm_Mean_value_of_concrete_cylinder_compressive_strength)
			.WithGroup(group1)
			.WithUnit(PGUnitType.ConcreteStrength)
			.ShouldBePositive();
		builder.AddProperty(x => x.Fctm).WithName("f_(ctm)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpFctm_Mean_value_of_axial_tensile_strength_of_concrete)
			.WithGroup(group1)
			.WithUnit(PGUnitType.ConcreteStrength)
			.ShouldBePositive();
		builder.AddProperty(x => x.Fctk_0_05).WithName("f_(ctk,0.05)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpFctk05_Characteristic_axial_tensile_strength_of_concrete_5__quantile)
			.WithGroup(group1)
			.WithUnit(PGUnitType.ConcreteStrength)
			.ShouldBePositive();
		builder.AddProperty(x => x.Fctk_0_95).WithName("f_(ctk,0.95)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpFctk95_Characteristic_axial_tensile_strength_of_concrete_95__quantile)
			.WithGroup(group1)
			.WithUnit(PGUnitType.ConcreteStrength)
			.ShouldBePositive();
		// The four strain rows use PGUnitType.Strain rather than a stress unit, and each must
		// still be positive.
		builder.AddProperty(x => x.Epsc2).WithName("ε_(c2)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpEpsc2_Concrete_strain_at_reaching_the_maximum_strength)
			.WithGroup(group1)
			.WithUnit(PGUnitType.Strain)
			.ShouldBePositive();
		builder.AddProperty(x => x.Epscu2).WithName("ε_(cu2)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete)
			.WithGroup(group1)
			.WithUnit(PGUnitType.Strain)
			.ShouldBePositive();
		// The exponent has no WithUnit call, so it is shown as a bare number, yet it is still
		// required to be positive.
		builder.AddProperty(x => x.NFactor).WithName("Exponent")
			.WithTooltip(() => Localization.ConcreteDescription_ExpNfactor_Exponent_of_parabola_in_the_formula_for_parabolic_part_of_stress_strain_relationship)
			.WithGroup(group1)
			.ShouldBePositive();
		// The ε_(c3) and ε_(cu3) rows reuse the ε_(c2) and ε_(cu2) tooltip texts.
		builder.AddProperty(x => x.Epsc3).WithName("ε_(c3)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpEpsc2_Concrete_strain_at_reaching_the_maximum_strength)
			.WithGroup(group1)
			.WithUnit(PGUnitType.Strain)
			.ShouldBePositive();
		builder.AddProperty(x => x.Epscu3).WithName("ε_(cu3)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete)
			.WithGroup(group1)
			.WithUnit(PGUnitType.Strain)
			.ShouldBePositive();
		// Aggregate size is the one length in the group and the only row that calls
		// ShouldBePositive with an argument, true, where the others use the parameterless form.
		builder.AddProperty(x => x.StoneDiameter).WithName(() => Localization.ConcreteDescription_ExpAggregateSize_Aggregate_size)
			.WithTooltip(() => Localization.ConcreteDescription_ExpAggregateSize_Largest_nominal_maximum_aggregate_size)
			.WithGroup(group1)
			.WithUnit(PGUnitType.Length)
			.ShouldBePositive(true);
		// These three rows bind to the ToString() of AggregateType, CementClass and DiagramType,
		// so the grid receives text, and with no unit or validator the positivity rules do not
		// reach them.
		builder.AddProperty(x => x.AggregateType.ToString()).WithName(() => Localization.ConcreteDescription_AggregateType_Aggregate_type)
			.WithTooltip(() => Localization.ConcreteDescription_AggregateType_Aggregate_type)
			.WithGroup(group1);
		builder.AddProperty(x => x.CementClass.ToString()).WithName(() => Localization.ConcreteDescription_CementClass_Cement_class)
			.WithTooltip(() => Localization.ConcreteDescription_CementClass_Cement_class)
			.WithGroup(group1);
		builder.AddProperty(x => x.DiagramType.ToString()).WithName(() => Localization.ConcreteDescription_DiagramType_Diagram_Type)
			.WithTooltip(() => Localization.ConcreteDescription_DiagramType_The_type_of_stress_strain_diagram)
			.WithGroup(group1);
	}
}
