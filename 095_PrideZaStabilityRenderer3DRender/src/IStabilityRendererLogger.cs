using PrideZa.Common.EyeshotRenderer.Core.Diagnostics;

namespace PrideZa.Stability.Renderer3D;

/// <summary>
/// The structured log events of the Stability result renderers: the renderer core's events and a failed rebuild of
/// a result diagram. The host implements it on its one logger, as with the core's logger interfaces.
/// </summary>
public interface IStabilityRendererLogger : IRendererEyeshotLogger
{
	void FailedToUpdateResultsScene(string rendererName, Exception exception);
}
