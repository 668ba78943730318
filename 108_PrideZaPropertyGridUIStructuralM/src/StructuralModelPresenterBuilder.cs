/*
 * Chooses grid controls for structural-model properties. Only properties whose presented value
 * type is IMaterial get a presenter here; every other property, and every group, returns null.
 */
using CI.StructModel.Libraries.Material;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Groups;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.UI.StructuralModel.Controls;

namespace PrideZa.PropertyGrid.UI.StructuralModel;

public class StructuralModelPresenterBuilder : IPresenterBuilder
{
    public IPropertyPresenter? Create(Property property, PropertyDescriptor descriptor)
    {
        if (descriptor.PresentedValueType == typeof(IMaterial))
        {
            // A ControlId equal to MaterialSelector gets a selector with an Add option; any other
            // IMaterial property falls back to MaterialControl.
            if (descriptor.ControlId == SMPropertyGridIdentifiers.MaterialSelector)
            {
                return new MaterialSelector(ComboboxButtonOptions.Add);
            }

            return new MaterialControl();
        }

        return null;
    }

    /// <summary>
    /// This builder supplies no group presenters and returns null for every group.
    /// </summary>
    public IGroupPresenter? Create(Group group, GroupDescriptor descriptor)
    {
        return null;
    }
}
