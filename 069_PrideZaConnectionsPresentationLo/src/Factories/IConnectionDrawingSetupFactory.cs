using ConModeler.ConnectionPlugIn;
using PrideZa.Services.GalleryProvider.Models;

namespace PrideZa.Connections.PresentationLogic.Factories;

/// <summary>Makes the drawing setup a gallery picture was saved with.</summary>
public interface IConnectionDrawingSetupFactory
{
	ConnectionDrawingSetup Create(PictureGalleryItem item);
}
