namespace PrideZa.DataModel;

/// <summary>
/// A unit of work over a data model. Reads and writes through the repository go to the
/// transaction current on the flow; nothing reaches the model until it is committed. Disposing
/// without committing discards its changes.
/// </summary>
public interface ITransaction : IDisposable
{
    /// <summary>
    /// True when the storage this transaction was forked from has since taken other commits, or
    /// an enclosing transaction is superseded.
    /// </summary>
    bool IsSuperseded { get; }

    /// <summary>
    /// Merges the transaction's changes into the storage it was forked from: the model itself, or
    /// the enclosing transaction.
    /// </summary>
    Task CommitAsync(CancellationToken cancellationToken = default);
}
