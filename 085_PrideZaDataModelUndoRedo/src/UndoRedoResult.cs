namespace PrideZa.DataModel.UndoRedo;

/// <summary>Result of performing an undo or redo.</summary>
public sealed record UndoRedoResult(
    UndoRedoOutcome Outcome,
    string StepName,
    IReadOnlyList<UndoConflict> Conflicts);
