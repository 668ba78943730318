namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// One undoable unit of work, returned by <see cref="IUndoSteps.Begin"/>.
/// <see cref="Complete"/> finishes it with the current view; disposing it ends the step.
/// </summary>
public interface IUndoAction : IDisposable
{
    /// <summary>The transaction context of this unit of work, for the model change call.</summary>
    ITransactionContext Context { get; }

    /// <summary>Finishes the unit of work.</summary>
    void Complete();
}
