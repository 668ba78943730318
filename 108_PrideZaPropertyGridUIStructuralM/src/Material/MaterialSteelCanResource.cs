/*
 * Registers the editable properties of a Canadian steel material with a property-grid builder. One
 * named group is created first, and each of the four values is then attached to it with a display
 * label, a localized tooltip, a unit kind and a positivity check. No row here has a hide
 * condition, so all four are always registered as visible.
 */
namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

using CI.StructModel.Libraries.Material.Canadian;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Toolkit.Units;
using global::PropertyGrid.DescriptionTemplates;

internal class MaterialSteelCanResource : IPropertyGridResource<IMatSteelCAN>
{
    /// <summary>
    /// Group key for this resource. The Chinese and European resources use their own keys, so the
    /// three groups stay distinct.
    /// </summary>
    private static readonly string PropertiesGroupId = "material_steel_can";

    public void Setup(PGBuilder<IMatSteelCAN> builder, IPropertyGridRepository repository)
    {
        // The group name is passed as a delegate rather than a string, so the localized text is
        // read when the builder invokes it, not once during Setup.
        var propertiesGroup = builder.AddGroup(PropertiesGroupId)
                .WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CAN_standard);

        builder.AddProperty(x => x.fu)
            .WithGroup(propertiesGroup)
            .WithName("f_u")
            .WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
            .WithUnit(PGUnitType.Yield_Stress)
            .ShouldBePositive();

        builder.AddProperty(x => x.fy)
            .WithGroup(propertiesGroup)
            .WithName("f_y")
            .WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
            .WithUnit(PGUnitType.Yield_Stress)
            .ShouldBePositive();

        // Unlike the two strengths above, R_y and R_t are registered as dimensionless.
        builder.AddProperty(x => x.Ry)
            .WithGroup(propertiesGroup)
            .WithName("R_y")
            .WithTooltip(() => Localization.SteelDescription_CoeffRu_ry)
            .WithUnit(PGUnitType.Dimensionless)
            .ShouldBePositive();

        builder.AddProperty(x => x.Rt)
            .WithGroup(propertiesGroup)
            .WithName("R_t")
            .WithTooltip(() => Localization.SteelDescription_CoeffRt_rt)
            .WithUnit(PGUnitType.Dimensionless)
            .ShouldBePositive();
    }
}
