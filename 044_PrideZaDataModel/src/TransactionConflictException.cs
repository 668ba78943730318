namespace PrideZa.DataModel;

/// <summary>
/// The transaction conflict exception raised when transaction is committed with handler <see cref="ICommitHandler"/>
/// and shared storage was changed outside of this transaction.
/// </summary>
public sealed class TransactionConflictException : InvalidOperationException
{
	/// <summary>
	/// The constructor is internal, so callers can catch this exception but only the library raises
	/// it.
	/// </summary>
	internal TransactionConflictException(string message)
		: base(message)
	{
	}
}
