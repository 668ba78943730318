/*
 * Runs a unit of work on a fork of the source storage and registers it with the transaction
 * manager. The constructor records the manager's current transaction as parent, forks, then pushes
 * itself; Dispose pops it. Commit hands the source and the fork to the manager.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.DataModel.Internal;

internal abstract class Transaction : ITransaction, IDisposable
{
    private readonly Storage _source;
    private readonly Storage _storage;
    private readonly Transaction? _parent;
    private readonly ITransactionManager _transactionManager;

    internal abstract bool Set(Entity entity, bool deepUpdateExisting = true);
    internal abstract bool Remove(Guid id);
    internal abstract bool Remove(IEnumerable<Guid> ids);
    
    internal Storage Storage => _storage;
    
    internal bool IsReadOnly { get; }

    /// <summary>
    /// The context the transaction was opened in; passed on to the transaction manager on commit.
    /// </summary>
    internal ITransactionContext Context { get; }

    /// <inheritdoc />
    public bool IsSuperseded => _source.Generation != _storage.SourceGeneration || (_parent?.IsSuperseded ?? false);

    protected Transaction(Storage source, bool asReadOnly, ITransactionContext context, ITransactionManager transactionManager)
    {
        // Read before Push at 445, so the parent is the previously current transaction, not this
        // one.
        _parent = transactionManager.Current;
        _source = source;
        _storage = source.Fork(asReadOnly);
        IsReadOnly = asReadOnly;
        Context = context;
        _transactionManager = transactionManager;
        _transactionManager.Push(this);
    }

    public void Dispose()
    {
        // Only pops; nothing is committed here.
        _transactionManager.TryPop(this);
    }

    /// <inheritdoc />
    public virtual Task CommitAsync(CancellationToken cancellationToken = default)
    {
        return _transactionManager.CommitAsync(_source, _storage, Context, cancellationToken);
    }
}
