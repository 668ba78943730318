namespace PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare;

/// <summary>
/// Which report renderer produced a side of a scene comparison.
/// </summary>
public enum ComparedScene
{
	/// <summary>The legacy renderer (<see cref="T:PrideZa.Connections.PresentationLogic.Services.IScene3DRenderer" />).</summary>
	Legacy,

	/// <summary>The new renderer (<see cref="T:PrideZa.Connections.PresentationLogic.Services.ReportScene.INewSceneImageRenderer" />).</summary>
	New
}
