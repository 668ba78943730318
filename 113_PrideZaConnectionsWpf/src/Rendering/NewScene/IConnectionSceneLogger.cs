using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;

namespace PrideZa.Connections.Wpf.Rendering.NewScene;

/// <summary>
/// The one logger of the connection scene: the controller hands it to every manager and renderer it builds, and the
/// image renderer to the scene builders, so it carries the log events of each of them.
/// </summary>
public interface IConnectionSceneLogger :
	IEyeshotSceneControllerLogger,
	IRendererEyeshotLogger,
	IRendererManagerLogger,
	ILayerManagerLogger,
	ISceneUpdateManagerLogger,
	IScreenUpdateManagerLogger,
	ILabel3DManagerLogger,
	IUserInteractionsManagerLogger,
	IBlockManagerLogger,
	PrideZa.Common.EyeshotRenderer.IOffscreenSceneHostLogger
{
}
