using PrideZa.DataModel.Internal;
using PrideZa.DataModel.Notifications;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.DataModel;

/// <summary>
/// Root object of a data model, owning its <see cref="Internal.Storage"/> and the transaction
/// management over it. The single owner and writer of its storage.
/// </summary>
public sealed class DataModelRoot : IDataModelRoot, IDisposable, ITransactionManagerSource
{
    /// <summary>
    /// Upper bound on how often a patch is decided again after another writer's commit got in
    /// first. The single extra try of a failed property write does not count toward it.
    /// </summary>
    private const int MaxPatchAttempts = 8;

    /// <summary>
    /// The committed entities, which a transaction buffers over and commits into. Private to the
    /// root: nothing else reads or writes committed state.
    /// </summary>
    private readonly Storage _storage;

    private readonly NotificationManager _notificationManager;

    /// <summary>
    /// Creates and tracks the transactions over the root storage
    /// (<see cref="TransactionManager"/>).
    /// </summary>
    private readonly ITransactionManager _transactionManager;

    ITransactionManager ITransactionManagerSource.TransactionManager => _transactionManager;

    public INotifications Notifications => _notificationManager;

    public DataModelRoot(INotificationHandlerExecutor? notificationExecutor = null)
        : this(new Storage(), notificationExecutor)
    {
    }

    public DataModelRoot(
        IEnumerable<Entity> initData,
        INotificationHandlerExecutor? notificationExecutor = null)
        : this(new Storage(initData), notificationExecutor)
    {
    }

    private DataModelRoot(Storage storage, INotificationHandlerExecutor? notificationExecutor)
    {
        _storage = storage;
        _notificationManager = new NotificationManager(notificationExecutor ?? new DefaultNotificationExecutor());
        _transactionManager = new TransactionManager(_storage, _notificationManager);
    }

    /// <summary>
    /// Begins a transaction over this data model, nested in the transaction already open on this
    /// flow, if any. A writable transaction cannot be nested in a read-only one.
    /// </summary>
    /// <remarks>
    /// <para>
    /// A nested <see cref="TransactionContext.None">None</see> transaction does not overwrite the
    /// parent context; if the nested transaction is created with an explicit context it must
    /// match the parent's, and simply assigns its value.
    /// </para>
    /// </remarks>
    public ITransaction BeginTransaction(bool writable = true)
    {
        return BeginTransaction(TransactionContext.None, writable);
    }

    /// <inheritdoc cref="BeginTransaction(bool)"/>
    public ITransaction BeginTransaction(ITransactionContext context, bool writable = true)
    {
        ArgumentNullException.ThrowIfNull(context);

        // The transaction already open on this flow, if any. The new one nests in it.
        Transaction? parent = _transactionManager.Current;
        // Only this direction is refused: a read-only transaction may nest in a writable one.
        if (writable && parent is { IsReadOnly: true })
        {
            ThrowHelpers.ThrowWritableInsideReadOnlyTransaction();
        }

        if (parent != null)
        {
            // The context flows down the whole nested tree, readers and writers alike: when
            // the nested transaction names one, it must be the same context.
            if (!ReferenceEquals(context, TransactionContext.None) && !ReferenceEquals(context, parent.Context))
            {
                throw new InvalidOperationException(
                    "A nested transaction must state the context of the outermost one, or none.");
            }

            // From here on the context is always the parent's, so a nested None inherits it rather
            // than replacing it.
            context = parent.Context;
        }

        // A nested transaction starts from its parent's storage, so it sees what the parent has
        // written but not committed. An outermost one starts from the committed storage.
        Storage start = parent?.Storage ?? _storage;

        if (writable)
        {
            return new TransactionWritable(start, context, _transactionManager);
        }

        return new TransactionReadOnly(start, context, _transactionManager);
    }

    public Task ExecuteInTransactionAsync(
        Action action,
        CancellationToken cancellationToken = default)
    {
        return ExecuteInTransactionAsync(TransactionContext.None, action, cancellationToken);
    }

    public Task ExecuteInTransactionAsync(
        Func<Task> action,
        CancellationToken cancellationToken = default)
    {
        return ExecuteInTransactionAsync(TransactionContext.None, action, cancellationToken);
    }

    public async Task ExecuteInTransactionAsync(
        ITransactionContext context,
        Action action,
        CancellationToken cancellationToken = default)
    {
        ITransaction transaction = BeginTransaction(context);

        try
        {
            action();

            // The commit runs only once the action has returned. An exception from the action
            // skips it and goes straight to disposal.
            await transaction.CommitAsync(cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            transaction.Dispose();
        }
    }

    public async Task ExecuteInTransactionAsync(
        ITransactionContext context,
        Func<Task> action,
        CancellationToken cancellationToken = default)
    {
        ITransaction transaction = BeginTransaction(context);

        try
        {
            await action().ConfigureAwait(false);

            await transaction.CommitAsync(cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            transaction.Dispose();
        }
    }

    public async Task<EntityPatchResult> ApplyPatchAsync(
        EntityPatch patch,
        ITransactionContext context,
        CancellationToken cancellationToken = default)
    {
        ArgumentNullException.ThrowIfNull(patch);
        ArgumentNullException.ThrowIfNull(context);

        // A patch is applied as a commit of its own, so it cannot join an enclosing transaction.
        if (_transactionManager.Current != null)
        {
            throw new InvalidOperationException(
                "A patch is applied as a commit of its own, so no transaction may be open on this flow.");
        }

        // An empty patch succeeds without opening a transaction or checking anything.
        if (patch.IsEmpty)
        {
            return EntityPatchResult.Success;
        }

        // Ids of the entities whose failed write has already been given another try.
        var retried = new List<Guid>();

        for (int attempt = 0; attempt < MaxPatchAttempts; attempt++)
        {
            // Each attempt starts a fresh transaction over the committed storage, so it sees
            // commits made since the previous attempt. The using declaration disposes it on every
            // way out of the loop body, continue included.
            using var transaction = new TransactionWritable(_storage, context, _transactionManager);

            // Checked against the storage the patch is about to be written into.
            List<EntityPatchConflict> rejections = patch.Check(transaction.Storage);

            if (rejections.Count > 0)
            {
                return EntityPatchResult.Rejected(rejections);
            }

            if (!patch.TryWrite(transaction, retried, out List<EntityPatchConflict> conflicts))
            {
                // Only the first conflict decides whether the patch gets another try.
                Guid id = conflicts[0].EntityId;

                // A failed write of an entity's properties gets one more try, which does not
                // count as an attempt; anything else rejects the patch.
                if (!patch.WritesPropertiesOf(id) || retried.Contains(id))
                {
                    return EntityPatchResult.Rejected(conflicts);
                }

                // The retried ids persist across attempts, so each entity is retried at most once.
                // A patch writing the properties of 3 entities runs the loop at most 8 + 3 = 11
                // times.
                retried.Add(id);
                attempt--;
                continue;
            }

            try
            {
                // False means the committed storage changed since this transaction began, and the
                // loop decides the patch again.
                if (await _transactionManager.CommitIfUnchangedAsync(transaction.Storage, context, cancellationToken)
                        .ConfigureAwait(false))
                {
                    return EntityPatchResult.Success;
                }
            }
            catch (TransactionConflictException)
            {
                // A conflict raised by the commit itself is not retried: it rejects every target
                // of the patch.
                return EntityPatchResult.Rejected(patch.AllTargets());
            }

            // Another writer committed in between: the patch is decided again.
        }

        // Every attempt lost to another writer's commit.
        return EntityPatchResult.Rejected(patch.AllTargets());
    }

    public void Dispose()
    {
    }

    public IRepository GetRepository()
    {
        return new Repository(_storage, this);
    }
}
