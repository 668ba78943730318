/*
 * Keeps a stack of nested transactions per async flow and commits a forked storage into its
 * source. Push and TryPop never change a stack in place: they store a modified copy, so flows that
 * captured the earlier stack keep seeing it. Only a merge into the root storage yields changes,
 * which go to the change handler with an empty stack so that handlers run outside any transaction.
 * A merge into any other storage notifies no one, and conflict exceptions come back as faulted
 * tasks, not thrown ones.
 */
using PrideZa.DataModel.Internal;
using PrideZa.DataModel.Notifications;

namespace PrideZa.DataModel;

internal class TransactionManager : ITransactionManager
{
	/// <summary>
	/// Null on a flow that never pushed; Current treats null and empty the same.
	/// </summary>
	private readonly AsyncLocal<Stack<Transaction>?> _currentTransaction = new();

	private readonly Storage _rootStorage;

	private readonly IChangeHandler _changeHandler;

	public Transaction? Current => _currentTransaction.Value is { Count: > 0 } ? _currentTransaction.Value.Peek() : null;

	public TransactionManager(Storage rootStorage, IChangeHandler changeHandler)
	{
		_rootStorage = rootStorage;
		_changeHandler = changeHandler;
	}

	public Task<bool> CommitIfUnchangedAsync(
		Storage storage,
		ITransactionContext context,
		CancellationToken cancellationToken)
	{
		_ = _currentTransaction.Value;
		// Cancellation is checked only before merging; once merged, the token is only passed to
		// the handler.
		if (cancellationToken.IsCancellationRequested)
			return Task.FromCanceled<bool>(cancellationToken);
		DataChanges? changes;
		try
		{
			changes = _rootStorage.MergeWith(storage, true, context, true, out var refused);
			// A fork whose writes were changed in the root since it was taken is refused: that gives
			// false and notifies no one.
			if (refused)
				return Task.FromResult(false);
		}
		catch (TransactionConflictException ex)
		{
			return Task.FromException<bool>(ex);
		}

		if (changes is not null)
		{
			// The true result completes only after the handler's task does, and a faulted handler
			// faults it too.
			return CompletedAsTrue(HandleChangeOutsideTransaction(changes, cancellationToken));
		}

		return Task.FromResult(true);

		static async Task<bool> CompletedAsTrue(Task handled)
		{
			await handled.ConfigureAwait(false);
			return true;
		}
	}

	public Task CommitAsync(
		Storage source,
		Storage fork,
		ITransactionContext context,
		CancellationToken cancellationToken)
	{
		_ = _currentTransaction.Value;
		if (cancellationToken.IsCancellationRequested)
			return Task.FromCanceled(cancellationToken);
		DataChanges? changes;
		try
		{
			changes = Merge(source, fork, context);
		}
		catch (TransactionConflictException ex)
		{
			return Task.FromException(ex);
		}

		if (changes is not null)
		{
			return HandleChangeOutsideTransaction(changes, cancellationToken);
		}

		return Task.CompletedTask;
	}

	private DataChanges? Merge(Storage source, Storage fork, ITransactionContext context)
	{
		// Only a merge into the root returns changes; a fork merged into another storage returns
		// null, so no handler runs for it.
		if (ReferenceEquals(source, _rootStorage))
			return _rootStorage.MergeWith(fork, true, context, false, out _);
		source.MergeWith(fork, false);
		return null;
	}

	private Task HandleChangeOutsideTransaction(
		DataChanges changes,
		CancellationToken cancellationToken)
	{
		// Handle changes outside transaction (since changes were already committed to root)
		var savedStack = _currentTransaction.Value;
		// Once HandleChange returns its task, the saved stack is restored here, but the handler's
		// continuations already flowed the empty stack, so Current stays null for them.
		_currentTransaction.Value = new();
		try
		{
			return _changeHandler.HandleChange(changes, cancellationToken);
		}
		finally
		{
			_currentTransaction.Value = savedStack;
		}
	}

	public void Push(Transaction transaction)
	{
		// Copy-on-write: a new stack replaces the old one, so contexts holding the previous stack
		// are unaffected.
		var stack = Clone(_currentTransaction.Value);
		stack.Push(transaction);
		_currentTransaction.Value = stack;
	}

	public bool TryPop(Transaction transaction)
	{
		var stack = _currentTransaction.Value;
		// Pops only when the given transaction is on top; otherwise it returns false and leaves
		// the stack as it was.
		if (stack is not null
			&& stack.Count > 0
			&& stack.Peek() == transaction)
		{
			var value = Clone(stack);
			value.Pop();
			_currentTransaction.Value = value;
			return true;
		}

		return false;
	}

	private static Stack<Transaction> Clone(Stack<Transaction>? source)
	{
		// Stack enumerates from top to bottom and the constructor pushes in order, hence Reverse:
		// A then B pushed enumerates B, A, reversed to A, B, rebuilt with B on top again.
		return source is { Count: > 0 }
			? new(source.Reverse())
			: new();
	}
}
