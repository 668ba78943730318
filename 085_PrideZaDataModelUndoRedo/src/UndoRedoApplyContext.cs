using PrideZa.DataModel.Notifications;

namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// Marks the transaction that replays a history step, so that its commits can be
/// told apart from other edits.
/// </summary>
public sealed class UndoRedoApplyContext : ITransactionContext
{
    internal UndoRedoApplyContext(UndoHistory owner, string stepName, bool isUndo)
    {
        Owner = owner;
        StepName = stepName;
        IsUndo = isUndo;
    }

    public string StepName { get; }

    public bool IsUndo { get; }

    /// <summary>
    /// Compared by reference in OnCommitted, so a replay from another history counts as a foreign
    /// writer.
    /// </summary>
    internal UndoHistory Owner { get; }
}
