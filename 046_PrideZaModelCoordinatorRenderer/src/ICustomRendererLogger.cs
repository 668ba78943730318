using PrideZa.Diagnostics.Core;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>What the Model Coordinator scenes log: failed scene work, camera resets, and member extents cut short.</summary>
public interface ICustomRendererLogger : IIdeaStructuredLogger, ICutExtentLogger
{
	/// <summary>A batch of scene work threw.</summary>
	[IdeaLog(LogLevel.Error)]
	void SceneWorkFailed(System.Exception exception);

	/// <summary>A camera reset ended after <paramref name="frames"/> fits.</summary>
	[IdeaLog(LogLevel.Debug)]
	void CameraResetEnded(int frames);

	/// <summary>A camera reset was dropped after <paramref name="frames"/> fits.</summary>
	[IdeaLog(LogLevel.Debug)]
	void CameraResetDropped(int frames);
}

/// <summary>Tells when a member's extrusion could not be stretched to reach its cuts.</summary>
public interface ICutExtentLogger : IIdeaStructuredLogger
{
	[IdeaLog(LogLevel.Warning)]
	void CutExtentNotFound(string member, string reason);
}
