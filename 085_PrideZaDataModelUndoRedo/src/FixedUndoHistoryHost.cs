using System;

namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// A host whose <see cref="Current"/> never changes.
/// </summary>
public sealed class FixedUndoHistoryHost : IUndoHistoryHost
{
    private readonly IUndoHistory _history;

    public FixedUndoHistoryHost(IUndoHistory history)
    {
        _history = history;
    }

    /// <summary>
    /// Always the history passed to the constructor, so callers may keep the reference.
    /// </summary>
    public IUndoHistory? Current => _history;

    // Never raised: there is no second instance to switch to.
    public event Action? CurrentReplaced
    {
        add { }
        remove { }
    }
}
