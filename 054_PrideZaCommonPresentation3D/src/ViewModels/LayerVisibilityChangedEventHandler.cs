/*
 * Signature for LayerVisibilityChanged, passing the scene and the layer whose visibility changed.
 */
namespace PrideZa.Common.Presentation3D.ViewModels
{
	public delegate void LayerVisibilityChangedEventHandler(SceneViewModel3DBase scene, LayerViewModel3D layer);
}
