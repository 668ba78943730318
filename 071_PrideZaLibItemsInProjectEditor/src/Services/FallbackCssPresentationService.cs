/*
 * Chooses a presentation service for each model: shapes the geometry converter supports are drawn
 * by the primary service, and all others by the fallback.
 */
namespace PrideZa.LibItemsInProjectEditor.Services;

using CI.SceneDrw2D;
using PrideZa.CssData.Geometry;
using PrideZa.CssDialogService;
using PrideZa.CssShapes.Models;

public class FallbackCssPresentationService : ICssPresentationService
{
    private readonly ICssPresentationService _primary;
    private readonly ICssPresentationService _fallback;

    public FallbackCssPresentationService(ICssPresentationService primary, ICssPresentationService fallback)
    {
        _primary = primary;
        _fallback = fallback;
    }

    public Scene2D GetPicture(ICssModel cssModel)
    {
        // The shape is checked again on every call, and cssModel must be non-null because its
        // ShapeObj is read before any delegation.
        if (!CssShapeGeometryConverter.IsSupported(cssModel.ShapeObj))
        {
            return _fallback.GetPicture(cssModel);
        }

        return _primary.GetPicture(cssModel);
    }
}
