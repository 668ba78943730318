/*
 * Describes how an HKG steel material appears in the property grid: one localized group holding
 * ultimate and yield strength, two overstrength factors and a strength table. Setup creates the
 * group first because every property is attached to it through WithGroup. The single fu and fy
 * fields hide while MaterialStrength is set, so the table and the single values never show
 * together. All numeric fields must be positive.
 */
using CI.StructModel.Libraries.Material.HKG;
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
/// PropertyGrid resource for <see cref="IMatSteelHKG"/> settings
/// </summary>
internal class MaterialSteelHkgResource : IPropertyGridResource<IMatSteelHKG>
{
	/// <summary>
	/// Identifier of the group; each steel resource here uses its own value.
	/// </summary>
	private static readonly string PropertiesGroupId = "material_steel_hkg";

	/// <inheritdoc />
	public void Setup(PGBuilder<IMatSteelHKG> builder, IPropertyGridRepository repository)
	{
		var mainGroup = builder.AddGroup(PropertiesGroupId).WithName(
			() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_HKG_standard);

		// The stress unit and positivity check apply while the field is visible; assigning any
		// strength table hides it.
		builder.AddProperty(x => x.fu, "")
			.WithName("U_s")
			.WithGroup(mainGroup)
			.WithTooltip(()=> Localization.SteelDescription_StrengthFU_Ultimate_Strength)
			.WithUnit(PGUnitType.Stress)
			.MakeHiddenWhen(x => x.MaterialStrength != null)
			.ShouldBePositive();
		builder.AddProperty(x => x.fy, "")
			.WithName("Y_s")
			.WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
			.WithUnit(PGUnitType.Stress)
			.MakeHiddenWhen(x => x.MaterialStrength != null)
			.ShouldBePositive();
		builder.AddProperty(x => x.GammaOVfu, "")
			.WithName("γ_(ov,us)")
			.WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_GammaVOFu_GammaVOFu)
			.WithUnit(PGUnitType.Factor)
			.ShouldBePositive();
		builder.AddProperty(x => x.GammaOVfy, "")
			.WithName("γ_(ov,ys)")
			.WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_GammaVOFy_GammaVOFy)
			.WithUnit(PGUnitType.Factor)
			.ShouldBePositive();
		// The headers Us and Ys label the table columns with the same symbols as the single
		// fields.
		builder.AddProperty(x => x.MaterialStrength, "")
		       .WithName("U_(s), Y_(s)")
		       .WithGroup(mainGroup)
		       .WithParameter(MaterialStrengthParameters.FuHeader, "Us")
		       .WithParameter(MaterialStrengthParameters.FyHeader, "Ys");
	}
}
