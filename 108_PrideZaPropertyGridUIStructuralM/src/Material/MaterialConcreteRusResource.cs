/*
 * Describes how an IMatConcreteRUS appears in a property grid. Setup makes one named group and
 * adds Fck to it with a symbol, a tooltip, a stress unit and a positive-value check.
 */
using CI.StructModel.Libraries.Material;
using CI.StructModel.Libraries.Material.RUS;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material
{
    internal class MaterialConcreteRusResource : IPropertyGridResource<IMatConcreteRUS>
    {
        /// <summary>
        /// Group key; it differs from the key used by the SIA resource.
        /// </summary>
        private static readonly string PropertiesGroupId = "material_concrete_rus";

        public void Setup(PGBuilder<IMatConcreteRUS> builder, IPropertyGridRepository repository)
        {
            // The group is created before the property so that WithGroup can attach the property
            // to it.
            GroupConfiguration groupProperties = builder.AddGroup(PropertiesGroupId).WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_RUS_standard);
            // Labelled with the fixed symbol R_(bn); only the tooltip text is localized.
            builder.AddProperty(x => x.Fck, string.Empty)
              .WithGroup(groupProperties)
              .WithName(() => @"R_(bn)")
              .WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
              .WithUnit(PGUnitType.Stress)
              .ShouldBePositive();
        }
    }
}
