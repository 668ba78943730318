using PrideZa.Services.GalleryProvider.Models;

namespace PrideZa.Services.GalleryProvider.Services;

/// <summary>The template the gallery pictures were saved for.</summary>
public enum GalleryTemplateType
{
	/// <summary>Pictures of the design (geometry) of the item.</summary>
	Design,

	/// <summary>The general template: pictures of any presentation, results included.</summary>
	GeneralTemplate,
}

/// <summary>The application whose gallery the pictures belong to.</summary>
public enum GalleryTemplateApp
{
	Connections,
	Report,
}

/// <summary>
/// The picture settings saved in the gallery of one item (a connection): each picture's name, presenter and saved
/// setup, read from the gallery's blob storage.
/// </summary>
public interface IGalleryProviderService
{
	Task<IEnumerable<PictureGalleryItem>> GetPictureSettingsItemsAsync(GalleryTemplateType templateType, GalleryTemplateApp app, Guid itemId, CI.Common.BlobStorage.IBlobStorage galleryStorage);
}
