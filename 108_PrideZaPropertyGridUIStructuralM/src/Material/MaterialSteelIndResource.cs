/*
 * Defines the property-grid layout for an IND steel material: a localized group with ultimate
 * strength F_u, yield strength F_y, two overstrength factors and a strength table. The group is
 * built before the properties, which each join it via WithGroup. F_u and F_y stay hidden while
 * MaterialStrength is non-null, so only one way of entering strength is visible at a time.
 * Stresses use the stress unit, the overstrength factors the factor unit, and all four reject
 * values that are not positive.
 */
using CI.StructModel.Libraries.Material.IND;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.UI.Parameters;
using SyneLin.MprlModel.Material;
using Localization = PropertyGrid.DescriptionTemplates.Localization;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;


/// <summary>
/// PropertyGrid resource for <see cref="IMatSteelIND"/> settings
/// </summary>
internal class MaterialSteelIndResource : IPropertyGridResource<IMatSteelIND>
{
	private static readonly string PropertiesGroupId = "material_steel_ind";

	/// <inheritdoc />
	public void Setup(PGBuilder<IMatSteelIND> builder, IPropertyGridRepository repository)
	{
		var mainGroup = builder.AddGroup(PropertiesGroupId).WithName(
			() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard);

		builder.AddProperty(x => x.fu, "")
               .WithName("F_u")
			.WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
			.WithUnit(PGUnitType.Stress)
			.MakeHiddenWhen(x => x.MaterialStrength != null)
			.ShouldBePositive();
		builder.AddProperty(x => x.fy, "")
               .WithName("F_y")
			.WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
			.WithUnit(PGUnitType.Stress)
			.MakeHiddenWhen(x => x.MaterialStrength != null)
			.ShouldBePositive();
		// Shown whether or not a strength table is set.
		builder.AddProperty(x => x.GammaOVfu, "")
               .WithName("γ_(ov,fu)")
			.WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_GammaVOFu_GammaVOFu)
			.WithUnit(PGUnitType.Factor)
			.ShouldBePositive();
		builder.AddProperty(x => x.GammaOVfy, "")
               .WithName("γ_(ov,fy)")
			.WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_GammaVOFy_GammaVOFy)
			.WithUnit(PGUnitType.Factor)
			.ShouldBePositive();
		// Unlike the HKG and RUS resources, no FuHeader or FyHeader parameters are passed here.
		builder.AddProperty(x => x.MaterialStrength, "")
		       .WithName("F_(u), F_(y)")
		       .WithGroup(mainGroup);
	}
}
