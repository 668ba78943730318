namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// Begins undo steps on a host-owned IUndoHistory, so several collaborating hosts can record their user
/// edits in one history.
/// </summary>
public interface IUndoSteps
{
	/// <summary>
	/// Begins an undo step with the given display name.
	/// </summary>
	IUndoAction? Begin(string displayName);
}
