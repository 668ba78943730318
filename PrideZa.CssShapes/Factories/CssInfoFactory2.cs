using CI;
using PrideZa.CssData.Data;
using PrideZa.CssData.Shapes;
using PrideZa.CssShapes.Services;

namespace PrideZa.CssShapes.Factories;

/// <summary>
/// Builds the <see cref="CssInfo"/> of a new cross-section of a shape type, with no materials and
/// no user name. Shape and library element come from the defaults service; without one the shape
/// is the type's blank (all dimensions zero).
/// </summary>
public sealed class CssInfoFactory2
{
    private readonly ICssDefaultsService? _defaults;

    public CssInfoFactory2(ICssDefaultsService? defaults)
    {
        _defaults = defaults;
    }

    public CssInfo CreateDefault(Guid shapeId, CountryCode countryCode)
    {
        Type shapeType = ShapeId.GetType(shapeId);
        CssDefault? found = _defaults?.GetDefault(shapeType, countryCode);
        ICssShape shape = found?.Shape ?? (ICssShape)Activator.CreateInstance(shapeType)!;
        List<MaterialSlot> slots = ShapeId.GetMaterialSlots(shape).Select(type => new MaterialSlot(type, null)).ToList();

        // The default of a composed shape names the library element of its sub-section.
        return shape switch
        {
            ShapeSteelGcss general => new CssInfoGeneral(general, slots, null, found?.Reference),
            _ when ShapeId.GetSubShapeId(shapeType) is not null => new CssInfoComposed(shape, slots, null, parentRef: null, componentRef: found?.Reference),
            _ => new CssInfo(shape, slots, null, found?.Reference)
        };
    }
}
