using PrideZa.DataModel.Internal;

namespace PrideZa.DataModel;

/// <summary>
/// Tracks the transactions open on each async flow and commits their storages.
/// </summary>
internal interface ITransactionManager
{
    /// <summary>The innermost transaction open on this flow, or null.</summary>
    Transaction? Current { get; }

    /// <summary>
    /// Commits <paramref name="storage"/> into the root unless an entity it writes was changed there
    /// since the fork; false when it was, and nothing is committed.
    /// </summary>
    Task<bool> CommitIfUnchangedAsync(Storage storage, ITransactionContext context, CancellationToken cancellationToken);

    /// <summary>Merges <paramref name="fork"/> into <paramref name="source"/>.</summary>
    Task CommitAsync(Storage source, Storage fork, ITransactionContext context, CancellationToken cancellationToken);

    /// <summary>Makes the transaction the current one on this flow.</summary>
    void Push(Transaction transaction);

    /// <summary>Ends the transaction when it is the current one on this flow.</summary>
    bool TryPop(Transaction transaction);
}

/// <summary>
/// Something that owns a transaction manager.
/// </summary>
internal interface ITransactionManagerSource
{
    ITransactionManager TransactionManager { get; }
}
