using PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare;

namespace PrideZa.Connections.PresentationLogic.Services.ReportScene;

/// <summary>
/// Both properties have setters, so the renderer choice and the comparison output can change at
/// runtime.
/// </summary>
public interface IReportSceneSettings
{
	/// <summary>
	/// True when report connection images are produced by <see cref="INewSceneImageRenderer"/>;
	/// false keeps the legacy renderers.
	/// </summary>
	bool UseNewScene { get; set; }

	/// <summary>
	/// When non-null, the legacy and the new scene pictures are written to this output for comparison.
	/// </summary>
	ISceneCompareOutput CompareOutput { get; set; }
}
