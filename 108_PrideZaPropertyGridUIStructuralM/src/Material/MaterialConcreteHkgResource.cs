/*
 * Registers the Hong Kong concrete group in the property grid. Setup creates one group and adds
 * three rows, Fcu, E and Epscu2, each with a symbol, localized tooltip, unit type and positivity
 * check.
 */
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using CI.StructModel.Libraries.Material.HKG;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

internal class MaterialConcreteHkgResource : IPropertyGridResource<IMatConcreteHKG>
{
	/// <summary>
	/// Group identifier used only in the AddGroup call below.
	/// </summary>
	private static readonly string PropertiesGroupId = "material_concrete_hng";

	public void Setup(PGBuilder<IMatConcreteHKG> builder, IPropertyGridRepository repository)
	{
		GroupConfiguration group1 = builder.AddGroup(PropertiesGroupId).WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_HKG_standard);
		// This code's strength row is Fcu, where the Eurocode and Indian resources show Fck.
		builder.AddProperty(x => x.Fcu).WithName("f_(cu)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpFcu)
			.WithGroup(group1)
			.WithUnit(PGUnitType.ConcreteStrength)
			.ShouldBePositive();
		// Property E is shown under the E_(cm) symbol and the Ecm tooltip from the Eurocode group,
		// with the same stress unit type.
		builder.AddProperty(x => x.E).WithName("E_(cm)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete)
			.WithGroup(group1)
			.WithUnit(PGUnitType.ConcreteStrength)
			.ShouldBePositive();
		builder.AddProperty(x => x.Epscu2).WithName("ε_(cu2)")
			.WithTooltip(() => Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete)
			.WithGroup(group1)
			.WithUnit(PGUnitType.Strain)
			.ShouldBePositive();
	}
}
