using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.Common.Geometry2D;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Source.CrossSections;

/// <summary>
/// One component of a general cross-section: its material.
/// </summary>
public record GcssComponent : Entity
{
    [Reference]
    public MaterialBase? Material
    {
        get => GetRefNullable<MaterialBase>();
        init => SetRef(value);
    }
}
