namespace PrideZa.DataModel.Notifications;

/// <summary>
/// Which entities of one kind a transaction changed.
/// </summary>
/// <typeparam name="T">The kind of entity observed.</typeparam>
public sealed class DirtySet<T>
    where T : Entity
{
    /// <summary>
    /// Only built inside the library; the lists are stored as given, without copying.
    /// </summary>
    internal DirtySet(
        IReadOnlyList<T> changed,
        IReadOnlyList<Guid> gone)
    {
        Changed = changed;
        Gone = gone;
    }

    /// <summary>
    /// The changed entities.
    /// </summary>
    public IReadOnlyList<T> Changed { get; }

    /// <summary>
    /// The ids of the deleted entities.
    /// </summary>
    public IReadOnlyList<Guid> Gone { get; }
}
