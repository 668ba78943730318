/*
 * Adds a group of ASTM steel values to the property grid: ultimate and yield strengths in strength
 * units and the two factors Ry and Rt, all four required to be positive. It implements the grid
 * resource interface directly, so unlike the generic material resource it enables no hooks and
 * does no default-material locking of its own.
 */
using CI.StructModel.Libraries.Material.American;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

/// <summary>
/// Provides configuration regarding steel material according to ASTM standard for displaying and editing in a property grid.
/// </summary>
internal class MaterialSteelAstmResource : IPropertyGridResource<IMatSteelASTM>
{
	private static readonly string PropertiesGroupId = "material_steel_astm";

	/// <inheritdoc />
	public void Setup(PGBuilder<IMatSteelASTM> builder, IPropertyGridRepository repository)
	{
		var group = builder
			.AddGroup(PropertiesGroupId)
			.WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ASTM_standard);

		builder.AddProperty(x => x.fu)
			.WithName("f_u")
			.WithUnit(PGUnitType.StrengthProperty)
			.WithGroup(group)
			.WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
			.ShouldBePositive();

		builder.AddProperty(x => x.fy)
			.WithName("f_y")
			.WithUnit(PGUnitType.StrengthProperty)
			.WithGroup(group)
			.WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
			.ShouldBePositive();

		// Ry and Rt use the unit type given to Poisson's ratio, so they display in the same unit
		// as that ratio rather than as strengths.
		builder
			.AddProperty(x => x.Ry)
			.WithName("R_y")
			.WithUnit(PGUnitType.PoissonUnitProperty)
			.WithGroup(group)
			.WithTooltip(() => Localization.SteelDescription_CoeffRu_ry)
			.ShouldBePositive();

		builder
			.AddProperty(x => x.Rt)
			.WithName("R_t")
			.WithUnit(PGUnitType.PoissonUnitProperty)
			.WithGroup(group)
			.WithTooltip(() => Localization.SteelDescription_CoeffRt_rt)
			.ShouldBePositive();
	}
}
