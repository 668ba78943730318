namespace PrideZa.DataModel;

/// <summary>
/// Marks the context a transaction is opened in. It travels with the transaction to its commit
/// and reaches subscribers as <see cref="Notifications.DataChanges.Context"/>, so they can tell
/// who made a change.
/// </summary>
public interface ITransactionContext
{
}
