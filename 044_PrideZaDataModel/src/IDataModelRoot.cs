using PrideZa.DataModel.Notifications;

namespace PrideZa.DataModel;

/// <summary>
/// A data model: its transactions, its repository and the notifications of its commits.
/// </summary>
public interface IDataModelRoot
{
    /// <summary>Subscriptions to the changes each commit makes.</summary>
    INotifications Notifications { get; }

    /// <summary>Begins a transaction, nested in the one open on this flow if any.</summary>
    ITransaction BeginTransaction(bool writable = true);

    /// <summary>Begins a transaction in <paramref name="context"/>.</summary>
    ITransaction BeginTransaction(ITransactionContext context, bool writable = true);

    /// <summary>Runs the action in a transaction and commits it when the action returns.</summary>
    Task ExecuteInTransactionAsync(Action action, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="ExecuteInTransactionAsync(Action, CancellationToken)"/>
    Task ExecuteInTransactionAsync(Func<Task> action, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="ExecuteInTransactionAsync(Action, CancellationToken)"/>
    Task ExecuteInTransactionAsync(ITransactionContext context, Action action, CancellationToken cancellationToken = default);

    /// <inheritdoc cref="ExecuteInTransactionAsync(Action, CancellationToken)"/>
    Task ExecuteInTransactionAsync(ITransactionContext context, Func<Task> action, CancellationToken cancellationToken = default);

    /// <summary>
    /// Applies the recorded edits as one commit of their own, provided every pre-condition still
    /// holds; otherwise reports the conflicts.
    /// </summary>
    Task<EntityPatchResult> ApplyPatchAsync(EntityPatch patch, ITransactionContext context, CancellationToken cancellationToken = default);

    /// <summary>The repository over this model.</summary>
    IRepository GetRepository();
}
