/*
 * Sets up the property-grid layout for an RUS steel material: one localized group with normative
 * strengths R_(un) and R_(yn), the factor γ_m, two overstrength factors and a strength table. The
 * group is created first so each property can be placed in it through WithGroup. The single
 * strength fields hide whenever MaterialStrength is non-null, leaving the table as the only
 * strength input. Every numeric field must be positive, so zero or negative entries are rejected.
 */
using CI.StructModel.Libraries.Material.RUS;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.UI.Parameters;
using SyneLin.MprlModel.Material;
using Localization = PropertyGrid.DescriptionTemplates.Localization;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

/// <summary>
/// PropertyGrid resource for <see cref="IMatSteelRUS"/> settings
/// </summary>
internal class MaterialSteelRusResource : IPropertyGridResource<IMatSteelRUS>
{
	/// <summary>
	/// Fixed group identifier.
	/// </summary>
	private static readonly string PropertiesGroupId = "material_steel_rus";

	/// <inheritdoc />
	public void Setup(PGBuilder<IMatSteelRUS> builder, IPropertyGridRepository repository)
	{
		var mainGroup = builder.AddGroup(PropertiesGroupId).WithName(
			() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard);

		builder.AddProperty(x => x.fu, "")
               .WithName("R_(un)")
			.WithGroup(mainGroup)
			.WithTooltip(()=> Localization.SteelDescription_StrengthFU_Ultimate_Strength)
			.WithUnit(PGUnitType.Stress)
			.MakeHiddenWhen(x => x.MaterialStrength != null)
			.ShouldBePositive();
		builder.AddProperty(x => x.fy, "")
               .WithName("R_(yn)")
			.WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
			.WithUnit(PGUnitType.Stress)
			.MakeHiddenWhen(x => x.MaterialStrength != null)
			.ShouldBePositive();
        // Only this resource exposes γ_m; it stays visible whether or not a strength table is set.
        builder.AddProperty(x => x.GammaM, "")
               .WithName("γ_m")
               .WithGroup(mainGroup)
               .WithTooltip(() => Localization.SteelDescription_GammaM_γm)
               .WithUnit(PGUnitType.Factor)
               .ShouldBePositive();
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
		// The header parameters reuse the symbols R_(un) and R_(yn), so the table columns match
		// the single fields, while the display name lists the yield value first.
		builder.AddProperty(x => x.MaterialStrength, "")
		       .WithName("R_(yn), R_(un)")
		       .WithGroup(mainGroup)
		       .WithParameter(MaterialStrengthParameters.FuHeader, "R_(un)")
		       .WithParameter(MaterialStrengthParameters.FyHeader, "R_(yn)");
	}
}
