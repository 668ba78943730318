/*
 * Registers the European steel material's properties in one group, with the same builder pattern
 * as the Chinese resource but with four strength rows instead of two. All four strength rows, fu,
 * fy, fu40 and fy40, are hidden while MaterialStrength is non-null. The two dimensionless factors
 * and MaterialStrength itself have no hide condition. Every row with a positivity check also
 * carries a unit: stresses use Yield_Stress and factors use Dimensionless.
 */
namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

using CI.StructModel.Libraries.Material.ECEN;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.ConditionalVisibility;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Toolkit.Units;
using global::PropertyGrid.DescriptionTemplates;

internal class MaterialSteelEcenResource : IPropertyGridResource<IMatSteelECEN>
{
    private static readonly string PropertiesGroupId = "material_steel_ecen";

    public void Setup(PGBuilder<IMatSteelECEN> builder, IPropertyGridRepository repository)
    {
        var propertiesGroup = builder.AddGroup(PropertiesGroupId)
                .WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ECEN_standard);

        // Only fu and fy receive an automation id in addition to their display label. The other
        // rows are registered without one.
        builder.AddProperty(x => x.fu)
            .WithGroup(propertiesGroup)
            .WithName("f_u")
            .WithAutomationId("fu")
            .WithTooltip(() => Localization.SteelDescription_StrengthFU_Ultimate_Strength)
            .WithUnit(PGUnitType.Yield_Stress)
            .MakeHiddenWhen(x => x.MaterialStrength is not null)
            .ShouldBePositive()
            ;

        builder.AddProperty(x => x.fy)
            .WithGroup(propertiesGroup)
            .WithName("f_y")
            .WithAutomationId("fy")
            .WithTooltip(() => Localization.SteelDescription_StrengthFY_Yield_Strength)
            .WithUnit(PGUnitType.Yield_Stress)
            .MakeHiddenWhen(x => x.MaterialStrength is not null)
            .ShouldBePositive()
            ;

        // fu40 and fy40 use the same hide predicate as fu and fy, so a non-null MaterialStrength
        // hides all four strength rows at once.
        builder.AddProperty(x => x.fu40)
            .WithGroup(propertiesGroup)
            .WithName("f_(u,4o)")
            .WithTooltip(() => Localization.SteelDescription_StrengthFU40_Ultimate_Strength__t___40_mm_)
            .WithUnit(PGUnitType.Yield_Stress)
            .MakeHiddenWhen(x => x.MaterialStrength is not null)
            .ShouldBePositive()
            ;

        builder.AddProperty(x => x.fy40)
            .WithGroup(propertiesGroup)
            .WithName("f_(y,4o)")
            .WithTooltip(() => Localization.SteelDescription_StrengthFY40_Yield_Strength__t___40_mm_)
            .WithUnit(PGUnitType.Yield_Stress)
            .MakeHiddenWhen(x => x.MaterialStrength is not null)
            .ShouldBePositive()
            ;

        // The γ factors carry no hide predicate, so they remain visible regardless of
        // MaterialStrength.
        builder.AddProperty(x => x.GammaOVfu)
            .WithGroup(propertiesGroup)
            .WithName("γ_(ov,fu)")
            .WithTooltip(() => Localization.SteelDescription_GammaVOFu_GammaVOFu)
            .WithUnit(PGUnitType.Dimensionless)
            .ShouldBePositive();

        builder.AddProperty(x => x.GammaOVfy)
            .WithGroup(propertiesGroup)
            .WithName("γ_(ov,fy)")
            .WithTooltip(() => Localization.SteelDescription_GammaVOFy_GammaVOFy)
            .WithUnit(PGUnitType.Dimensionless)
            .ShouldBePositive();

        // Registered last, with only a group and a label. It is the value every hide predicate in
        // this resource tests, and it has no unit or positivity check of its own.
        builder.AddProperty(x => x.MaterialStrength)
            .WithGroup(propertiesGroup)
            .WithName("F_(u), F_(y)");
    }
}
