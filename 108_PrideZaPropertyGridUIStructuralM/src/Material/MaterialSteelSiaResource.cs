/*
 * Lays out an SIA steel material in the property grid as one localized group of four stresses:
 * ultimate and yield strength, plus a second pair f_(u,4o) and f_(y,4o). The group is made before
 * the properties, which all join it via WithGroup. There is no strength table and no conditional
 * hiding here, so all four fields are always shown, each in the stress unit and required to be
 * positive.
 */
using CI.StructModel.Libraries.Material.SIA;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using Localization = PropertyGrid.DescriptionTemplates.Localization;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

/// <summary>
/// SIA resource for <see cref="IMatSteelSIA"/>
/// </summary>
internal class MaterialSteelSiaResource : IPropertyGridResource<IMatSteelSIA>
{
	/// <summary>
	/// Fixed group identifier.
	/// </summary>
	private static readonly string PropertiesGroupId = "material_steel_sia";

	/// <inheritdoc />
	public void Setup(PGBuilder<IMatSteelSIA> builder, IPropertyGridRepository repository)
	{
		var mainGroup = builder.AddGroup(PropertiesGroupId)
		                       .WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_IND_standard);

		builder.AddProperty(x => x.fu, "")
               .WithName("f_u")
               .WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
			.WithUnit(PGUnitType.Stress)
			.ShouldBePositive();
		builder.AddProperty(x => x.fy, "")
               .WithName("f_y")
			.WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
			.WithUnit(PGUnitType.Stress)
			.ShouldBePositive();
		// The tooltip ties this second ultimate strength to a 40 mm thickness limit.
		builder.AddProperty(x => x.fu40, "")
               .WithName("f_(u,4o)")
			.WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_StrengthFU40_Ultimate_Strength__t___40_mm_)
			.WithUnit(PGUnitType.Stress)
			.ShouldBePositive();
		// Yield counterpart of f_(u,4o).
		builder.AddProperty(x => x.fy40, "")
               .WithName("f_(y,4o)")
			.WithGroup(mainGroup)
			.WithTooltip(() => Localization.SteelDescription_StrengthFY40_Yield_Strength__t___40_mm_)
			.WithUnit(PGUnitType.Stress)
			.ShouldBePositive();
	}
}
