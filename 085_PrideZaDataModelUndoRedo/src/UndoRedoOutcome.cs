namespace PrideZa.DataModel.UndoRedo;

/// <summary>Outcome of an undo or redo.</summary>
public enum UndoRedoOutcome
{
	/// <summary>The step was applied.</summary>
	Applied,

	/// <summary>There was nothing to undo or redo.</summary>
	NothingToApply,

	/// <summary>Another undo or redo is already in progress on this history.</summary>
	Busy,

	/// <summary>
	/// Undo or redo was refused because of a conflict.
	/// </summary>
	Conflict,
}
