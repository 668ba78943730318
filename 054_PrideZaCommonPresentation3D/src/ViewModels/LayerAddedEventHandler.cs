/*
 * Signature for the scene's LayerAdded event, passing the scene and the added layer.
 */
namespace PrideZa.Common.Presentation3D.ViewModels
{
	public delegate void LayerAddedEventHandler(SceneViewModel3DBase scene, LayerViewModel3D layer);
}
