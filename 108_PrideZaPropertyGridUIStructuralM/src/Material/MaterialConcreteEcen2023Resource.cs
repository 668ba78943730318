/*
 * Registers the ECEN 2023 concrete material's editable properties with a property grid builder.
 * Every property goes into one group and is bound to a member of IMatConcreteEN2023, with a
 * display name, tooltip, unit and positivity check. When CalculateDependentValues is on, changing
 * Fck or the aggregate type on a MatConcreteEN2023 calls CalculateDefaultCharacteristics, and the
 * derived strength, stiffness and strain rows become read-only. The two enum members appear as
 * comboboxes: the current value is wrapped with a fixed, shared option list, and the chosen option
 * is unwrapped and cast back on write.
 */
using System.Collections.Generic;
using System.Linq;
using CI.StructModel.Libraries.Material.ECEN;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.ConditionalEditability;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Types;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material
{
    /// <summary>
    /// Holds no per-instance state, so all Setup calls share the static group id and option lists.
    /// </summary>
    internal class MaterialConcreteEcen2023Resource: IPropertyGridResource<IMatConcreteEN2023>
    {
        /// <summary>
        /// Every property below is attached to the group created from this id, so they all render
        /// under one heading.
        /// </summary>
        private static readonly string PropertiesGroupId = "material_concrete_ecen_2023";

        /// <summary>
        /// Each option stores the enum member boxed as object, with a localized label.
        /// GetAggregateTypeValue looks up the material's current value here, so any aggregate type
        /// a material can hold must appear in this list.
        /// </summary>
        private static readonly IReadOnlyList<ComboboxPropertyOption<object, string>> AggregateTypeOptions = [
            new ComboboxPropertyOption<object, string>(ConcAggregateTypeEN2023.Other, PrideZa.Translation.Resources.ResourceDictionary_Other),
            new ComboboxPropertyOption<object, string>(ConcAggregateTypeEN2023.Quartzite, Localization.ConcreteDescription_Quartzite_Quartzite),
        ];

        /// <summary>
        /// Labels are fixed short codes rather than localized strings, so they read the same in
        /// every language.
        /// </summary>
        private static readonly IReadOnlyList<ComboboxPropertyOption<object, string>> StrengthDevelopmentClassOptions = [
            new ComboboxPropertyOption<object, string>(StrengthDevelopmentClass.Slow, "CS"),
            new ComboboxPropertyOption<object, string>(StrengthDevelopmentClass.Normal, "CN"),
            new ComboboxPropertyOption<object, string>(StrengthDevelopmentClass.Rapid, "CR"),
        ];

        public void Setup(PGBuilder<IMatConcreteEN2023> builder, IPropertyGridRepository repository)
        {
            var group = builder.AddGroup(PropertiesGroupId)
                .WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ECEN_standard);

            // The setter writes Fck through the IMatConcreteECEN cast, and the (double) unboxing
            // assumes the grid passes a double. Fck is stored first so the recalculation below
            // derives its defaults from the new value.
            builder.AddProperty(x => x.Fck, "")
                .WithSetter((mat, val) =>
                {
                    ((IMatConcreteECEN)mat).Fck = (double)val;
                    // Only a MatConcreteEN2023 with the flag on is recalculated; any other
                    // implementation just stores Fck.
                    if (mat is MatConcreteEN2023 _matConcrete && _matConcrete.CalculateDependentValues)
                    {
                        _matConcrete.CalculateDefaultCharacteristics();
                    }
                })
                .WithGroup(group)
                .WithName("f_(ck)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive();

            // Has no editability condition, so it stays editable whatever CalculateDependentValues
            // is set to.
            builder.AddProperty(x => x.Fck_cube, "")
                .WithGroup(group)
                .WithName("f_(ck, cube)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive();
            
            // No custom setter is given, so switching the flag on does not call
            // CalculateDefaultCharacteristics from this code. It only changes which of the rows
            // below are editable, and recalculation happens on the next Fck or aggregate type
            // change.
            builder.AddProperty(x => x.CalculateDependentValues, "")
                .WithGroup(group)
                .WithName(PrideZa.Translation.Resources.MaterialDictionary_CalculateDependentValues)
                .WithTooltip(() => PrideZa.Translation.Resources.MaterialDictionary_ExpConcValues);
                
            // Like the rows after it, this value is read-only while the flag is on. When the flag
            // is off it can be edited freely, and a later Fck change will not overwrite it from
            // this code.
            builder.AddProperty(x => x.Ecm, "")
                .WithGroup(group)
                .WithName("E_(cm)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive()
                .MakeEditableWhen(x => !((IMatConcreteECEN)x).CalculateDependentValues);

            builder.AddProperty(x => x.Fcm, "")
                .WithGroup(group)
                .WithName("f_(cm)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpFcm_Mean_value_of_concrete_cylinder_compressive_strength)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive()
                .MakeEditableWhen(x => !((IMatConcreteECEN)x).CalculateDependentValues);

            builder.AddProperty(x => x.Fctm, "")
                .WithGroup(group)
                .WithName("f_(ctm)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpFctm_Mean_value_of_axial_tensile_strength_of_concrete)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive()
                .MakeEditableWhen(x => !((IMatConcreteECEN)x).CalculateDependentValues);

            builder.AddProperty(x => x.Fctk_0_05, "")
                .WithGroup(group)
                .WithName("f_(ctk,0.05)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpFctk05_Characteristic_axial_tensile_strength_of_concrete_5__quantile)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive()
                .MakeEditableWhen(x => !((IMatConcreteECEN)x).CalculateDependentValues);

            builder.AddProperty(x => x.Fctk_0_95, "")
                .WithGroup(group)
                .WithName("f_(ctk,0.95)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpFctk95_Characteristic_axial_tensile_strength_of_concrete_95__quantile)
                .WithUnit(PGUnitType.Stress)
                .ShouldBePositive()
                .MakeEditableWhen(x => !((IMatConcreteECEN)x).CalculateDependentValues);

            // Both strains use the Deformation unit instead of Stress, but follow the same locking
            // rule as the strengths.
            builder.AddProperty(x => x.Epsc2, "")
                .WithGroup(group)
                .WithName("ε_(c2)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpEpsc2_Concrete_strain_at_reaching_the_maximum_strength)
                .WithUnit(PGUnitType.Deformation)
                .ShouldBePositive()
                .MakeEditableWhen(x => !((IMatConcreteECEN)x).CalculateDependentValues);

            builder.AddProperty(x => x.Epscu2, "")
                .WithGroup(group)
                .WithName("ε_(cu2)")
                .WithTooltip(() => Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete)
                .WithUnit(PGUnitType.Deformation)
                .ShouldBePositive()
                .MakeEditableWhen(x => !((IMatConcreteECEN)x).CalculateDependentValues);

            // Unlike the other rows, this one passes allowZero: true to its positivity check, and it
            // is never locked.
            builder.AddProperty(x => x.StoneDiameter, "")
                .WithGroup(group)
                .WithName(() => Localization.ConcreteDescription_ExpAggregateSize_Aggregate_size)
                .WithTooltip(() => Localization.ConcreteDescription_ExpAggregateSize_Largest_nominal_maximum_aggregate_size)
                .WithUnit(PGUnitType.Length)
                .ShouldBePositive(allowZero: true);

            // The getter wraps the enum in a combobox value. The setter casts the incoming value
            // to ComboboxPropertyValue and takes SelectedOption.Value back to the enum, then
            // recalculates under the same condition as Fck.
            builder.AddProperty(x => GetAggregateTypeValue(x.AggregateType), "")
                .WithSetter((mat, val) =>
                {
                    mat.AggregateType = (ConcAggregateTypeEN2023)((ComboboxPropertyValue<object, string>)val).SelectedOption.Value;
                    if (mat is MatConcreteEN2023 _matConcrete && _matConcrete.CalculateDependentValues)
                    {
                        _matConcrete.CalculateDefaultCharacteristics();
                    }
                })
                .WithGroup(group)
                .WithName(() => Localization.ConcreteDescription_AggregateType_Aggregate_type)
                .WithTooltip(() => Localization.ConcreteDescription_AggregateType_Aggregate_type);
                
                // Changing the strength development class does not trigger
                // CalculateDefaultCharacteristics here, even when the flag is on.
                builder.AddProperty(x => GetStrengthDevelopmentClassValue(x.StrengthDevelopmentClass), "")
                .WithSetter((mat, val) =>
                {
                    mat.StrengthDevelopmentClass = (StrengthDevelopmentClass)((ComboboxPropertyValue<object, string>)val).SelectedOption.Value;
                })
                .WithGroup(group)
                .WithName(() => PrideZa.Translation.Resources.StrengthDevelopmentClass)
                .WithTooltip(() => PrideZa.Translation.Resources.StrengthDevelopmentClass);
        }

        /// <summary>
        /// First throws InvalidOperationException if value is missing from AggregateTypeOptions.
        /// With Quartzite, it returns a value whose selected option is the Quartzite entry,
        /// alongside the full list so the combobox can show every choice.
        /// </summary>
        private ComboboxPropertyValue<object, string> GetAggregateTypeValue(ConcAggregateTypeEN2023 value)
        {
            return new ComboboxPropertyValue<object, string>(
                AggregateTypeOptions.First((e) => (ConcAggregateTypeEN2023)e.Value == value),
                AggregateTypeOptions);
        }

        /// <summary>
        /// Works the same way as GetAggregateTypeValue. For example, Rapid selects the "CR" option,
        /// and a class not in the list throws from First.
        /// </summary>
        private ComboboxPropertyValue<object, string> GetStrengthDevelopmentClassValue(StrengthDevelopmentClass value)
        {
            return new ComboboxPropertyValue<object, string>(
                StrengthDevelopmentClassOptions.First((e) => (StrengthDevelopmentClass)e.Value == value),
                StrengthDevelopmentClassOptions);
        }
    }
}
