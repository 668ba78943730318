/*
 * Callback that passes only the scene, not the SceneViewType that was picked.
 */
namespace PrideZa.Common.Presentation3D.ViewModels
{
	public delegate void ViewTypePickedEventHandler(SceneViewModel3DBase scene);
}
