/*
 * A transaction that only reads: writes throw InvalidOperationException, and commit is a no-op.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.DataModel.Internal;

internal sealed class TransactionReadOnly : Transaction
{
    public TransactionReadOnly(Storage currentStorage, ITransactionContext context, ITransactionManager transactionManager)
        : base(currentStorage, asReadOnly: true, context, transactionManager)
    {
    }

    /// <inheritdoc />
    public override Task CommitAsync(CancellationToken cancellationToken = default)
    {
        // Read-only forks have nothing to commit, so the manager is never called.
        return Task.CompletedTask;
    }

    internal override bool Set(Entity entity, bool deepUpdateExisting = true)
    {
        // Set and both Remove overloads throw here; the return after the call is never reached and
        // exists only to satisfy the bool signature.
        ThrowReadOnlyException();
        return false;
    }

    internal override bool Remove(Guid id)
    {
        ThrowReadOnlyException();
        return false;
    }

    internal override bool Remove(IEnumerable<Guid> ids)
    {
        ThrowReadOnlyException();
        return false;
    }

    [DoesNotReturn]
    private static void ThrowReadOnlyException() => throw new InvalidOperationException("Cannot modify read-only transaction.");
}
