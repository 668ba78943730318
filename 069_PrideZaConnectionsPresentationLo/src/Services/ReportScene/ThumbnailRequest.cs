using ConModeler.ConnectionPlugIn;
using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.Services.GalleryProvider.Models;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene;

/// <summary>The picture request of one gallery entry - its drawing setup and its view.</summary>
/// <param name="DrawingSetup">The drawing setup made from the gallery entry.</param>
/// <param name="Settings">The standard view of the entry, with the coordinates hidden.</param>
public sealed record ThumbnailRequest(ConnectionDrawingSetup DrawingSetup, ViewportSettings Settings)
{
    /// <summary>The request of a gallery entry.</summary>
    public static ThumbnailRequest For(PictureGalleryItem item)
    {
        // When the entry has no such setup, the view falls back to isometric and the projection to
        // perspective.
        var viewType = item.GetSetup("Viewport.TypeOfView", CI.GraphicModel.ViewType.keCanvasIsometric6);
        var drawingSetup = new ConnectionDrawingSetupFactory().Create(item);
        // Coordinates are hidden for every thumbnail, whatever the entry's own setup says.
        var settings = new StandardViewportSettings(viewType)
        {
            HideCoordinates = true,
            CameraProjection = item.GetSetup("Viewport.CameraProjectionType", CI.GraphicModel.CameraProjection.Perspective),
            Name = item.Name,
        };
        return new ThumbnailRequest(drawingSetup, settings);
    }
}
