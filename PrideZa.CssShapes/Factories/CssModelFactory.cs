using PrideZa.CssData.Data;
using PrideZa.CssData.Shapes;
using PrideZa.CssShapes.Models;
using PrideZa.CssShapes.Services;

namespace PrideZa.CssShapes.Factories;

/// <summary>
/// Builds the editor model of a <see cref="CssInfo"/>: a general info gives a
/// <see cref="GeneralCrossSectionModel"/>, a composed info a <see cref="ComposedCssModel"/>, any other
/// a parametric <see cref="CssModel"/>. Library references are resolved to named ones.
/// </summary>
public sealed class CssModelFactory
{
    private readonly ICssRefResolver _resolver;
    private readonly Func<CssStringFormatter> _createFormatter;

    public CssModelFactory(ICssRefResolver resolver, Func<CssStringFormatter> createFormatter)
    {
        _resolver = resolver;
        _createFormatter = createFormatter;
    }

    /// <summary>
    /// A slot without a material takes <paramref name="defaultMaterialId"/> of its slot type.
    /// </summary>
    public ICssModel Create(CssInfo info, Func<MaterialSlotType, int> defaultMaterialId)
    {
        int[] materials = info.MaterialSlots.Select(slot => slot.MaterialId ?? defaultMaterialId(slot.Type)).ToArray();
        CssRefNamed? parent = Resolve(info.Parent);
        CssModel model = info switch
        {
            CssInfoGeneral general => new GeneralCrossSectionModel((ShapeSteelGcss)general.Shape, materials, parent, _createFormatter),
            CssInfoComposed composed => new ComposedCssModel(composed.Shape, materials, parent, Resolve(composed.Component), _createFormatter),
            _ => new CssModel(info.Shape, materials, parent, _createFormatter)
        };
        model.UserName = info.Name;
        return model;
    }

    private CssRefNamed? Resolve(CssRef? cssRef) => cssRef is null ? null : _resolver.ResolveToNamed(cssRef);
}
