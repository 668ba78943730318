/*
 * Adds a CHN-specific property-grid group for Chinese concrete materials. Unlike the other
 * concrete resources, it adds two strengths to that group: Fcc as f'c and Ft as f't. Both share
 * the concrete-strength unit and the same positivity validator. Each property joins the group
 * through WithGroup, so the group is built before either one.
 */
using CI.StructModel.Libraries.Material.CHN;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PropertyGrid.DescriptionTemplates;
using static PrideZa.PropertyGrid.Common.PGUnitType;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

internal class MaterialConcreteChnResource : IPropertyGridResource<IMatConcreteCHN>
{
    /// <summary>
    /// Group key kept separate from the ASTM, AUS and CAN concrete groups.
    /// </summary>
    private static readonly string PropertiesGroupId = "material_concrete_chn";

    public void Setup(PGBuilder<IMatConcreteCHN> builder, IPropertyGridRepository repository)
    {
        var group = builder.AddGroup(PropertiesGroupId)
            .WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CHN_standard);

        builder.AddProperty(x => x.Fcc, "")
            .WithGroup(group)
            .WithName("f'c")
            .WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
            .WithUnit(ConcreteStrength)
            .ShouldBePositive(false);

        // This second strength goes into the same group and uses the same unit as f'c, so both are
        // shown together.
        builder.AddProperty(x => x.Ft, "")
            .WithGroup(group)
            .WithName("f't")
            .WithTooltip(() => Localization.ConcreteDescription_ft_ft)
            .WithUnit(ConcreteStrength)
            .ShouldBePositive(false);
    }
}
