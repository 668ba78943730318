namespace PrideZa.DataModel;

/// <summary>
/// Represents a context in which transaction occurs.
/// </summary>
public sealed class TransactionContext : ITransactionContext
{
	/// <summary>
	/// The private constructor makes None the only instance.
	/// </summary>
	private TransactionContext()
	{
	}

	/// <summary>
	/// Gets the empty context.
	/// </summary>
	public static TransactionContext None { get; } = new();
}
