using PrideZa.DataModel.Attributes;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Source.CrossSections;

/// <summary>
/// A cross-section of one shape in one material. The shape is either parametric (a data-model
/// shape or a source welded shape) or named only, for a converter to resolve from the library.
/// </summary>
public record SingleMaterialCrossSection : CrossSection
{
    [Reference]
    public MaterialBase? Material
    {
        get => GetRefNullable<MaterialBase>();
        init => SetRef(value);
    }

    [Aggregate]
    public ShapeBase? Shape
    {
        get => GetRefNullable<ShapeBase>();
        init => SetRef(value);
    }
}
