using ConModeler.ConnectionPlugIn;
using PrideZa.Services.GalleryProvider.Models;

namespace PrideZa.Connections.PresentationLogic.Factories;

/// <summary>Makes the check setup a gallery picture was saved with.</summary>
public interface ICheckSetupDataFactory
{
	CheckSetupData Create(PictureGalleryItem item);
}
