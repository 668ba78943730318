/*
 * Adds a group of Australian-standard steel values: ultimate and yield strengths, the two Φ
 * factors, and a MaterialStrength entry. While MaterialStrength is null the direct fu and fy rows
 * are shown; once it is assigned they are hidden and the MaterialStrength row alone carries the
 * strengths.
 */
using CI.StructModel.Libraries.Material.AUS;
using SyneLin.MprlModel.Material;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

/// <summary>
/// Provides configuration regarding steel material according to AUS standard for displaying and editing in a property grid.
/// </summary>
internal class MaterialSteelAusResource : IPropertyGridResource<IMatSteelAUS>
{
	private static readonly string PropertiesGroupId = "material_steel_aus";

	/// <inheritdoc />
	public void Setup(PGBuilder<IMatSteelAUS> builder, IPropertyGridRepository repository)
	{
		var group = builder
			.AddGroup(PropertiesGroupId)
			.WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_AUS_standard);

		// Hidden once MaterialStrength is non-null; while it is null, fu is shown and must be
		// positive.
		builder.AddProperty(x => x.fu)
			.WithName("f_u")
			.WithUnit(PGUnitType.StrengthProperty)
			.WithGroup(group)
			.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
			.ShouldBePositive()
			.MakeHiddenWhen(x => x.MaterialStrength != null);

		builder.AddProperty(x => x.fy)
			.WithName("f_y")
			.WithUnit(PGUnitType.StrengthProperty)
			.WithGroup(group)
			.WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
			.ShouldBePositive()
			.MakeHiddenWhen(x => x.MaterialStrength != null);

		// Both Φ factors use the unit type given to Poisson's ratio and must be positive, whatever
		// MaterialStrength holds.
		builder
			.AddProperty(x => x.PhiOMFu)
			.WithName("Φ_(om - fu)")
			.WithUnit(PGUnitType.PoissonUnitProperty)
			.WithGroup(group)
			.WithTooltip(() => Localization.SteelDescription_GammaVOFu_GammaVOFu)
			.ShouldBePositive();

		builder
			.AddProperty(x => x.PhiOMFy)
			.WithName("Φ_(om - fy)")
			.WithUnit(PGUnitType.PoissonUnitProperty)
			.WithGroup(group)
			.WithTooltip(() => Localization.SteelDescription_GammaVOFy_GammaVOFy)
			.ShouldBePositive();

		// Registered with no unit, validator or tooltip, unlike the other rows; whether it is null
		// decides if the fu and fy rows above are shown.
		builder
			.AddProperty(x => x.MaterialStrength)
			.WithName("F_(u), F_(y)")
			.WithGroup(group);
	}
}
