/*
 * Builds the AUS-specific property-grid group for Australian concrete materials and adds the Fcc
 * strength to it as f'c. The field has a localized tooltip, a concrete-strength unit and a
 * positivity validator. It is wired up the same way as the ASTM and CAN resources.
 */
using CI.StructModel.Libraries.Material.AUS;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PropertyGrid.DescriptionTemplates;
using static PrideZa.PropertyGrid.Common.PGUnitType;

namespace PrideZa.PropertyGrid.UI.StructuralModel.Material;

internal class MaterialConcreteAusResource : IPropertyGridResource<IMatConcreteAUS>
{
    /// <summary>
    /// Key for this group; it differs from the other concrete resources so the AUS group stays
    /// separate.
    /// </summary>
    private static readonly string PropertiesGroupId = "material_concrete_aus";
    
    public void Setup(PGBuilder<IMatConcreteAUS> builder,
        IPropertyGridRepository repository)
    {
        var group = builder.AddGroup(PropertiesGroupId)
            .WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_AUS_standard);

        // WithGroup links the property to the group made just above, so that group must exist
        // before this call.
        builder.AddProperty(x => x.Fcc, "")
            .WithGroup(group)
            .WithName("f'c")
            .WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
            .WithUnit(ConcreteStrength)
            .ShouldBePositive(false);
    }
}
