namespace PrideZa.Services.GalleryProvider.Models;

/// <summary>The presenters (<see cref="PictureGalleryItem.PresenterId"/>) that draw the pictures of a connection's gallery.</summary>
public static class GalleryConnectionPresenterIds
{
	/// <summary>The connection's 3D scene.</summary>
	public const string Scene3D = "Scene3D";

	/// <summary>The 2D scene (a chart or a drawing in the plane).</summary>
	public const string Scene2D = "Scene2D";
}
