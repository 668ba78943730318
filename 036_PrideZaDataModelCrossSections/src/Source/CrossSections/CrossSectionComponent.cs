using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Source.CrossSections;

/// <summary>
/// A cross-section made of components, each a region of its own material.
/// </summary>
public record CrossSectionComponent : CrossSection
{
    [Aggregate]
    public EntityList<CssComponent> Components
    {
        get => GetRefList<CssComponent>();
        init => SetRefList(value);
    }
}
