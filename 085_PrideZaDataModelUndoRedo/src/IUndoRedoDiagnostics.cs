using System.Collections.Generic;

namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// Observability hooks for undo/redo history; the library only calls into it.
/// </summary>
public interface IUndoRedoDiagnostics
{
	/// <summary>A new undo step was recorded.</summary>
	void StepRecorded(string displayName, int commits, int changedEntities);

	/// <summary>The undo step was dropped.</summary>
	void StepDropped(string displayName);

	/// <summary>The undo step was not recorded.</summary>
	void StepNotRecorded(string displayName);

	/// <summary>
	/// A mutation was committed after the step had been completed.
	/// </summary>
	void CommitAfterStepCompleted(string displayName, int changedEntities);

	/// <summary>An undo or redo step was applied.</summary>
	void Applied(string displayName, bool isUndo, int changedEntities);

	/// <summary>Undo or redo was refused because of conflicts.</summary>
	void ConflictFound(string displayName, bool isUndo, IReadOnlyList<UndoConflict> conflicts);

	/// <summary>The history was cleared.</summary>
	void Cleared(int undoSteps, int redoSteps);

	/// <summary>The oldest step was dropped.</summary>
	void OldestStepDropped(string displayName);
}
