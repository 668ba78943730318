/*
 * Registers the Indian concrete group in the property grid. Setup creates one group, then adds
 * four rows for IMatConcreteIND, Fck, E, Epsc2 and Epscu2. Each row gets a symbol, a localized
 * tooltip, that group, a unit type and a positivity check, so zero or negative entries fail
 * validation.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using CI.StructModel.Libraries.Material.IND;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

internal class MaterialConcreteIndResource : IPropertyGridResource<IMatConcreteIND>
{
	/// <summary>
	/// Group identifier passed to AddGroup, distinct from the Eurocode and Hong Kong ids.
	/// </summary>
	private static readonly string PropertiesGroupId = "material_concrete_ind";

	public void Setup(PGBuilder<IMatConcreteIND> builder, IPropertyGridRepository repository)
	{
		// Built first, since every AddProperty call below attaches to it through group1.
		GroupConfiguration group1 = builder.AddGroup(PropertiesGroupId).WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard);
		builder.AddProperty(x => x.Fck).WithName("f_(ck)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
			.WithGroup(group1)
			.WithUnit(PGUnitType.ConcreteStrength)
			.ShouldBePositive();
		// Property E is labelled E_(cm) with the Eurocode Ecm tooltip and shares the
		// ConcreteStrength unit type with Fck.
		builder.AddProperty(x => x.E).WithName("E_(cm)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete)
			.WithGroup(group1)
			.WithUnit(PGUnitType.ConcreteStrength)
			.ShouldBePositive();
		// This group shows both ε_(c2) and ε_(cu2), while the Hong Kong group shows only ε_(cu2);
		// both strains use the Strain unit type.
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
	}
}
