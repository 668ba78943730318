/*
 * Signature for the scene's LayerRemoved event, passing the scene and the removed layer.
 */
namespace PrideZa.Common.Presentation3D.ViewModels
{
	public delegate void LayerRemovedEventHandler(SceneViewModel3DBase scene, LayerViewModel3D layer);
}
