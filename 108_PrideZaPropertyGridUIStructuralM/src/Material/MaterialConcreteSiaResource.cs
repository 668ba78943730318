/*
 * Describes how an IMatConcreteSIA appears in a property grid. Setup creates one group and chains
 * every property into it, one after another. Numeric entries get a symbol label, a localized
 * tooltip, a unit and a positive-value check. The last three entries are added through their
 * ToString form and carry only a name and a tooltip.
 */
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.SIA;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material
{
    internal class MaterialConcreteSiaResource : IPropertyGridResource<IMatConcreteSIA>
    {
        /// <summary>
        /// Key the group is registered under; each property is tied to the returned
        /// GroupConfiguration rather than to this string.
        /// </summary>
        private static readonly string PropertiesGroupId = "material_concrete_sia";

        public void Setup(PGBuilder<IMatConcreteSIA> builder, IPropertyGridRepository repository)
        {
            // The display name is passed as a lambda, so the localized text is read whenever the
            // grid evaluates it rather than fixed once at setup.
            GroupConfiguration groupProperties = builder.AddGroup(PropertiesGroupId).WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_RUS_standard);
            // The strength and stiffness entries from here down to Fctk_0_95 all follow one
            // pattern: a symbol label, a localized tooltip, the stress unit and the positive
            // check.
            builder.AddProperty(x => x.Fck, string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => "f_(ck)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive();

            // The modulus of elasticity also uses the stress unit, since both quantities are force
            // per area.
            builder.AddProperty(x => x.Ecm, string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => @"E_(cm)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive();

            builder.AddProperty(x => x.Fcm, string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => @"f_(cm)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpFcm_Mean_value_of_concrete_cylinder_compressive_strength)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive();

            builder.AddProperty(x => x.Fctm, string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => @"f_(ctm)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpFctm_Mean_value_of_axial_tensile_strength_of_concrete)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive();

            // C# identifiers cannot contain a dot, so the 0_05 in the member name appears as 0.05
            // in the label.
            builder.AddProperty(x => x.Fctk_0_05, string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => @"f_(ctk,0.05)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpFctk05_Characteristic_axial_tensile_strength_of_concrete_5__quantile)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive();

            // Upper counterpart of Fctk_0_05; the check only requires each value to be positive,
            // not that this one is larger.
            builder.AddProperty(x => x.Fctk_0_95, string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => @"f_(ctk,0.95)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpFctk95_Characteristic_axial_tensile_strength_of_concrete_95__quantile)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive();

            // Strain entries switch to the strain unit, and the positive check means compressive
            // strains are entered as magnitudes.
            builder.AddProperty(x => x.Epsc1d, string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => @"ε_(c1d)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpEpsc2_Design_value_of_concrete_compressive_strain_at_reaching_the_maximum_strength_fcd)
                .WithUnit(PGUnitType.Strain)
                .ShouldBePositive();

            // Nothing ties ε_(c2d) to being larger than ε_(c1d); each value is validated on its
            // own.
            builder.AddProperty(x => x.Epsc2d, string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => @"ε_(c2d)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpEpscu2_Design_value_of_ultimate_compressive_strain_of_concrete)
                .WithUnit(PGUnitType.Strain)
                .ShouldBePositive();

            builder.AddProperty(x => x.Nfc, string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => @"η_(fc)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpEpsc3_Conversion_factor_to_account_for_higher_danger_of_brittle_failure_of_high_strength_concrete)
                .WithUnit(PGUnitType.Strain)
                .ShouldBePositive();

            builder.AddProperty(x => x.Tck, string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => @"τ_(ck)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpEpscu3_Characteristic_value_of_shear_stress_limit)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive();

            // Aggregate size is the one numeric entry with a localized name instead of a symbol,
            // it is shown in millimetres, and it is the only one that passes true to
            // ShouldBePositive.
            builder.AddProperty(x => x.StoneDiameter, string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => Localization.ConcreteDescription_ExpAggregateSize_Aggregate_size)
                .WithTooltip(() => Localization.ConcreteDescription_ExpAggregateSize_Largest_nominal_maximum_aggregate_size)
                .WithUnit(PGUnitType.MillimetresShort)
                .ShouldBePositive(true);

            // Bound through ToString, so the grid receives the text form of the value, and this
            // entry sets no unit or validator. The name and tooltip share one resource string.
            builder.AddProperty(x => x.AggregateType.ToString(), string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => Localization.ConcreteDescription_AggregateType_Aggregate_type)
                .WithTooltip(() => Localization.ConcreteDescription_AggregateType_Aggregate_type);

            // Uses the same string-form binding as the aggregate type and again reuses one
            // resource for both name and tooltip.
            builder.AddProperty(x => x.CementClass.ToString(), string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => Localization.ConcreteDescription_CementClass_Cement_class)
                .WithTooltip(() => Localization.ConcreteDescription_CementClass_Cement_class);

            // Last string-form entry; unlike the two above, it has a separate tooltip describing
            // the stress-strain diagram.
            builder.AddProperty(x => x.DiagramType.ToString(), string.Empty)
                .WithGroup(groupProperties)
                .WithName(() => Localization.ConcreteDescription_DiagramType_Diagram_Type)
                .WithTooltip(() => Localization.ConcreteDescription_DiagramType_The_type_of_stress_strain_diagram);
        }
    }
}
