using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Source.CrossSections;

/// <summary>
/// One component of a CrossSectionComponent: a region of the section plane and its material.
/// </summary>
public record CssComponent : Entity
{
    [Reference]
    public MaterialBase? Material
    {
        get => GetRefNullable<MaterialBase>();
        init => SetRef(value);
    }

    public Region2D Geometry { get; init; }
}
