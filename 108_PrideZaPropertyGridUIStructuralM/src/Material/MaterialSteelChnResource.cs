/*
 * Registers the Chinese steel material's properties in one group: two strengths, a further stress
 * value f, two dimensionless factors and the MaterialStrength entry. The fu and fy rows take a
 * visibility predicate that reads MaterialStrength on the edited object, so they are hidden
 * whenever that reference is non-null. The other rows have no such condition.
 */
namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

using CI.StructModel.Libraries.Material.CHN;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Toolkit.Units;
using global::PropertyGrid.DescriptionTemplates;

internal class MaterialSteelChnResource : IPropertyGridResource<IMatSteelCHN>
{
    private static readonly string PropertiesGroupId = "material_steel_chn";

    public void Setup(PGBuilder<IMatSteelCHN> builder, IPropertyGridRepository repository)
    {
        var propertiesGroup = builder.AddGroup(PropertiesGroupId)
                .WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CHN_standard);

        // The hide predicate receives the edited IMatSteelCHN instance, so visibility depends on
        // that object's current MaterialStrength rather than on anything captured at setup.
        builder.AddProperty(x => x.fu)
            .WithGroup(propertiesGroup)
            .WithName("f_u")
            .WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
            .WithUnit(PGUnitType.Yield_Stress)
            .MakeHiddenWhen(x => x.MaterialStrength is not null)
            .ShouldBePositive()
            ;

        builder.AddProperty(x => x.fy)
            .WithGroup(propertiesGroup)
            .WithName("f_y")
            .WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
            .WithUnit(PGUnitType.Yield_Stress)
            .MakeHiddenWhen(x => x.MaterialStrength is not null)
            .ShouldBePositive()
            ;

        // f has no hide predicate, so it stays visible even when MaterialStrength is set and fu
        // and fy are hidden.
        builder.AddProperty(x => x.f)
            .WithGroup(propertiesGroup)
            .WithName("f")
            .WithTooltip(() => Localization.SteelDescription_StrengthF_Design_yield_strength)
            .WithUnit(PGUnitType.Yield_Stress)
            .ShouldBePositive();

        // Both Φ factors use the Dimensionless unit and are not tied to MaterialStrength.
        builder.AddProperty(x => x.PhiOMFu)
            .WithGroup(propertiesGroup)
            .WithName("Φ_(om - fu)")
            .WithTooltip(() => Localization.SteelDescription_GammaVOFu_GammaVOFu)
            .WithUnit(PGUnitType.Dimensionless)
            .ShouldBePositive();

        builder.AddProperty(x => x.PhiOMFy)
            .WithGroup(propertiesGroup)
            .WithName("Φ_(om - fy)")
            .WithTooltip(() => Localization.SteelDescription_GammaVOFy_GammaVOFy)
            .WithUnit(PGUnitType.Dimensionless)
            .ShouldBePositive();

        // This is the property the hide predicates above test. It gets only a group and a label,
        // with no unit or positivity check.
        builder.AddProperty(x => x.MaterialStrength)
            .WithGroup(propertiesGroup)
            .WithName("F_(u), F_(y)");
    }
}
