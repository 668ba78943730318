namespace PrideZa.DataModel.UndoRedo;

/// <summary>The action returned when no step is being recorded. Does nothing.</summary>
public sealed class UnrecordedUndoAction : IUndoAction
{
    /// <summary>
    /// The private constructor keeps Instance the only object. Its methods do nothing, so repeated
    /// calls have no effect.
    /// </summary>
    private UnrecordedUndoAction()
    {
    }

    /// <summary>The shared instance.</summary>
    public static UnrecordedUndoAction Instance { get; } = new();

    /// <inheritdoc/>
    public ITransactionContext Context => TransactionContext.None;

    /// <inheritdoc/>
    public void Complete()
    {
    }

    /// <inheritdoc/>
    public void Dispose()
    {
    }
}
