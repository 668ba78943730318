namespace PrideZa.Connections.PresentationLogic.Services.ReportScene.Compare;

/// <summary>
/// Opens a folder in the OS file explorer.
/// </summary>
public interface IFolderOpener
{
	/// <summary>
	/// Takes a folder path, for example ISceneCompareOutput.RunFolder.
	/// </summary>
	void Open(string folder);
}
