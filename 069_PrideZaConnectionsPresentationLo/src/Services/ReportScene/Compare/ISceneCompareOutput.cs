namespace PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare;

/// <summary>
/// Receives the legacy/new image pair for report scene images and writes them out. Attach an implementation via
/// <see cref="P:PrideZa.Connections.PresentationLogic.Services.ReportScene.IReportSceneSettings.CompareOutput"/>.
/// </summary>
public interface ISceneCompareOutput
{
	/// <summary>
	/// The folder this run's comparison pictures are written into.
	/// </summary>
	string RunFolder { get; }

	/// <summary>
	/// Writes the comparison picture with the legacy side and the new side into
	/// <see cref="P:PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare.ISceneCompareOutput.RunFolder"/>.
	/// </summary>
	void Write(SceneComparePicture picture, Stream legacyPicture, Stream newPicture);
}
