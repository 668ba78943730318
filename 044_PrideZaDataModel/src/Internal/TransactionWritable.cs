/*
 * A writable transaction that sends each Set and Remove to a StorageUpdater over its own fork.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Internal;

internal sealed class TransactionWritable : Transaction
{
    private readonly StorageUpdater _storageMutable;

    public TransactionWritable(Storage currentStorage, ITransactionContext context, ITransactionManager transactionManager)
        : base(currentStorage, false, context, transactionManager)
    {
        // The base constructor has already run, so Storage is the fork rather than the source.
        _storageMutable = new StorageUpdater(Storage);
    }

    internal override bool Set(Entity entity, bool deepUpdateExisting = true)
    {
        return _storageMutable.Set(entity, deepUpdateExisting);
    }
    
    internal override bool Remove(Guid id)
    {
        return _storageMutable.Remove(id);
    }
    
    internal override bool Remove(IEnumerable<Guid> ids)
    {
        return _storageMutable.Remove(ids);
    }
}
