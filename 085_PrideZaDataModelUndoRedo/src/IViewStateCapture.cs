namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// Factory for IViewState.
/// </summary>
public interface IViewStateCapture
{
	/// <summary>
	/// Snapshots the current UI state so RestoreAsync can bring it back.
	/// </summary>
	IViewState Capture();
}
