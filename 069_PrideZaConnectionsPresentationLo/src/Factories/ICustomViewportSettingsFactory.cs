using PrideZa.Connections.PresentationLogic.Dto;
using PrideZa.Services.GalleryProvider.Models;

namespace PrideZa.Connections.PresentationLogic.Factories;

/// <summary>Makes the camera a gallery picture was saved with, named <c>name</c>.</summary>
public interface ICustomViewportSettingsFactory
{
	CustomViewportSettings Create(PictureGalleryItem item, string name);
}
