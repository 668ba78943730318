using PrideZa.DataModel.Notifications;

namespace PrideZa.DataModel.UndoRedo;

/// <summary>
/// Settings of an <see cref="UndoHistory"/>.
/// </summary>
public sealed class UndoHistoryOptions
{
    /// <summary>How many finished steps are kept per stack.</summary>
    public int MaxSteps { get; init; } = 100;
}

/// <summary>
/// Undo and redo over an <see cref="IDataModelRoot"/>'s transactions.
/// </summary>
/// <remarks>
/// One action the user did is one step, however many transactions and commits it
/// spans: the steps are opened explicitly through <see cref="BeginStep"/>. Commits
/// that happen outside a step are not recorded.
/// </remarks>
public sealed class UndoHistory : IUndoHistory, IDisposable
{
    private readonly object _lock = new();
    private readonly IDataModelRoot _root;
    private readonly UndoHistoryOptions _options;
    private readonly IUndoRedoDiagnostics _diagnostics;
    private readonly IDisposable _subscription;

    private readonly List<UndoStep> _undo = new();
    private readonly List<UndoStep> _redo = new();

    /// <summary>
    /// Who last changed each entity and property outside this history. Read only when
    /// a step turns out to conflict, and reported, so that the caller can say what
    /// overwrote it.
    /// </summary>
    private readonly Dictionary<Guid, ITransactionContext?> _lastEntityWriters = new();
    private readonly Dictionary<(Guid Entity, string Property), ITransactionContext?> _lastPropertyWriters = new();

    private UndoStepContext? _openStep;
    private bool _applying;
    private bool _disposed;

    public UndoHistory(
        IDataModelRoot root,
        UndoHistoryOptions options,
        IUndoRedoDiagnostics diagnostics)
    {
        ArgumentNullException.ThrowIfNull(root);
        ArgumentNullException.ThrowIfNull(options);
        ArgumentNullException.ThrowIfNull(diagnostics);

        // With zero, CompleteStep would drop every step as soon as it was added.
        if (options.MaxSteps < 1)
        {
            throw new ArgumentOutOfRangeException(nameof(options), "The history must keep at least one step.");
        }

        _root = root;
        _options = options;
        _diagnostics = diagnostics;

        _subscription = root.Notifications.On<Entity>().OnSelected(OnCommitted)
            .Subscribe(NotificationExecution.Sync);
    }

    public bool CanUndo
    {
        get { lock (_lock) return _undo.Count > 0; }
    }

    public bool CanRedo
    {
        get { lock (_lock) return _redo.Count > 0; }
    }

    public string? NextUndoName
    {
        get { lock (_lock) return _undo.Count > 0 ? _undo[^1].DisplayName : null; }
    }

    public string? NextRedoName
    {
        get { lock (_lock) return _redo.Count > 0 ? _redo[^1].DisplayName : null; }
    }

    /// <summary>
    /// While this is true, UndoAsync and RedoAsync return Busy and do not wait.
    /// </summary>
    public bool IsBusy
    {
        get { lock (_lock) return _openStep != null || _applying; }
    }

    public event EventHandler? Changed;

    public UndoStepContext BeginStep(string displayName, IViewState viewBefore)
    {
        // The name is shown through NextUndoName and NextRedoName, so it must not be blank.
        ArgumentException.ThrowIfNullOrWhiteSpace(displayName);

        UndoStepContext step;
        lock (_lock)
        {
            ObjectDisposedException.ThrowIf(_disposed, this);
            // Only one step may be open at a time, and none while a patch is being replayed.
            if (_openStep != null)
            {
                throw new InvalidOperationException($"The step '{_openStep.DisplayName}' is still open.");
            }

            if (_applying)
            {
                throw new InvalidOperationException("An undo or redo is being applied.");
            }

            step = new UndoStepContext(this, displayName, viewBefore);
            _openStep = step;
        }

        // Raised outside the lock, so handlers do not run while holding it.
        RaiseChanged();
        return step;
    }

    public Task<UndoRedoResult> UndoAsync(CancellationToken cancellationToken = default)
    {
        return ApplyAsync(isUndo: true, cancellationToken);
    }

    public Task<UndoRedoResult> RedoAsync(CancellationToken cancellationToken = default)
    {
        return ApplyAsync(isUndo: false, cancellationToken);
    }

    public void Clear()
    {
        int undone, redone;
        lock (_lock)
        {
            // The counts are read before clearing so that diagnostics can report what was
            // discarded.
            undone = _undo.Count;
            redone = _redo.Count;
            ClearStacks();
        }

        _diagnostics.Cleared(undone, redone);
        RaiseChanged();
    }

    public void Dispose()
    {
        lock (_lock)
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            ClearStacks();
        }

        // A step completed after this point adds nothing, because CompleteStep checks _disposed.
        _subscription.Dispose();
    }

    internal void CompleteStep(UndoStepContext step, IViewState viewAfter)
    {
        UndoStep? recorded = null;
        string? droppedName = null;
        string? oldestDropped = null;

        lock (_lock)
        {
            if (step.IsCompleted)
            {
                throw new InvalidOperationException($"The step '{step.DisplayName}' is already completed.");
            }

            step.IsCompleted = true;
            // Only this step is closed here. Completing a different context never closes the step
            // that is currently open.
            if (ReferenceEquals(_openStep, step))
            {
                _openStep = null;
            }

            var changes = step.Recorder.ToChanges();
            // A step that is empty, or that completes after Dispose, goes to no stack and is
            // reported as dropped.
            if (changes.Count > 0 && !_disposed)
            {
                recorded = new UndoStep(step.DisplayName, changes, step.ViewBefore, viewAfter);
                _undo.Add(recorded);

                // Something new that can be undone replaces what could be redone.
                _redo.Clear();

                // Steps are added one at a time, so dropping one keeps the count at MaxSteps. For
                // example, with 100 the 101st step removes the oldest.
                if (_undo.Count > _options.MaxSteps)
                {
                    oldestDropped = _undo[0].DisplayName;
                    _undo.RemoveAt(0);
                }
            }
            else
            {
                droppedName = step.DisplayName;
            }
        }

        // The diagnostics go out after the lock is released: an observer that reads
        // the history back must not meet it mid-publish and see a stack count that
        // the event it is reading about has not been applied to yet.
        if (recorded != null)
        {
            if (oldestDropped != null)
            {
                _diagnostics.OldestStepDropped(oldestDropped);
            }

            _diagnostics.StepRecorded(recorded.DisplayName, step.Recorder.Commits, recorded.Changes.Count);
        }
        else
        {
            _diagnostics.StepDropped(droppedName);
        }

        RaiseChanged();
    }

    private async Task<UndoRedoResult> ApplyAsync(bool isUndo, CancellationToken cancellationToken)
    {
        UndoStep step;
        lock (_lock)
        {
            ObjectDisposedException.ThrowIf(_disposed, this);
            // Returns Busy instead of waiting for the open step or the running replay.
            if (_openStep != null || _applying)
            {
                return new(UndoRedoOutcome.Busy, null, []);
            }

            var source = isUndo ? _undo : _redo;
            if (source.Count == 0)
            {
                return new(UndoRedoOutcome.NothingToApply, null, []);
            }

            // The step stays on its stack while it is applied and moves only after it has applied
            // without conflict.
            step = source[^1];
            _applying = true;
        }

        RaiseChanged();
        try
        {
            var patch = isUndo ? step.ToUndoPatch() : step.ToRedoPatch();
            // This context tags the replay's commits, so OnCommitted neither records them nor
            // remembers them as another writer.
            var context = new UndoRedoApplyContext(this, step.DisplayName, isUndo);
            var result = await _root.ApplyPatchAsync(patch, context, cancellationToken).ConfigureAwait(false);

            if (!result.Applied)
            {
                IReadOnlyList<UndoConflict> conflicts;
                lock (_lock)
                {
                    // The last writers have to be read before ClearStacks empties both writer
                    // maps.
                    conflicts = result.Conflicts
                        .Select(conflict => new UndoConflict(
                            conflict.EntityId,
                            conflict.EntityType,
                            conflict.PropertyName,
                            LastWriter(conflict)))
                        .ToList();

                    // A conflict means the model is no longer the state this history
                    // describes. Both stacks end here rather than keep steps that
                    // would conflict just as well.
                    ClearStacks();
                }

                _diagnostics.ConflictFound(step.DisplayName, isUndo, conflicts);
                return new(UndoRedoOutcome.Conflict, step.DisplayName, conflicts);
            }

            lock (_lock)
            {
                var source = isUndo ? _undo : _redo;
                // The step moves only if it is still on top. A Clear during the await leaves it
                // off both stacks.
                if (source.Count > 0 && ReferenceEquals(source[^1], step))
                {
                    source.RemoveAt(source.Count - 1);
                    (isUndo ? _redo : _undo).Add(step);
                }
            }

            _diagnostics.Applied(step.DisplayName, isUndo, step.Changes.Count);
        }
        finally
        {
            lock (_lock)
            {
                // Reset even on failure or cancellation; otherwise IsBusy would stay true and
                // every later undo and redo would return Busy.
                _applying = false;
            }

            RaiseChanged();
        }

        // The view is set only after the result has been applied: doing it first
        // would switch the tab to the target of one half while the model is still
        // in the state of the other.
        var view = isUndo ? step.ViewBefore : step.ViewAfter;
        // The view is restored only if the step recorded one.
        if (view != null)
        {
            await view.RestoreAsync(cancellationToken).ConfigureAwait(false);
        }

        return new(UndoRedoOutcome.Applied, step.DisplayName, []);
    }

    /// <summary>
    /// Commits of an open step of this history are recorded into it; commits of
    /// other writers are remembered for conflict reports; commits of this history's
    /// own undo and redo are ignored.
    /// </summary>
    private Task OnCommitted(DataChanges changes, CancellationToken cancellationToken)
    {
        var freshRedo = false;
        string? step = null;

        lock (_lock)
        {
            // Commits of this history's own steps are recorded or reported. Any other step context
            // falls through to the writer branch below.
            if (changes.Context is UndoStepContext transaction && ReferenceEquals(transaction.Owner, this))
            {
                if (transaction.IsCompleted)
                {
                    // A commit that escaped the completion would otherwise land in
                    // no step at all, quietly. Reported outside the lock.
                    step = transaction.DisplayName;
                }
                else
                {
                    // This has to be read before Record, because Record increments Commits.
                    freshRedo = transaction.Recorder.Commits == 0 && _redo.Count > 0;

                    transaction.Recorder.Record(changes);

                    // The first commit of a new step makes what could be redone stale.
                    if (freshRedo)
                    {
                        _redo.Clear();
                    }
                }
            }
            else if (changes.Context is not UndoRedoApplyContext { Owner: var applier } || !ReferenceEquals(applier, this))
            {
                RememberWriter(changes);
            }
        }

        // Outside the lock, for the same reason as in CompleteStep.
        if (step != null)
        {
            _diagnostics.CommitAfterStepCompleted(step, changes.Added.Count + changes.Updated.Count + changes.Removed.Count);
        }

        if (freshRedo)
        {
            RaiseChanged();
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// Remembers who left a commit, so that an undo or redo which then conflicts can
    /// say what it met.
    /// </summary>
    private void RememberWriter(DataChanges changes)
    {
        if (_undo.Count == 0 && _redo.Count == 0 && _openStep == null)
        {
            // Nothing is ever conflict-checked: both stacks are empty and no step is
            // open, so this bookkeeping could never be read.
            return;
        }

        // Adds and removals are remembered per entity only.
        foreach (var id in changes.Added.Keys.Concat(changes.Removed.Keys))
        {
            _lastEntityWriters[id] = changes.Context;
        }

        foreach (var (id, update) in changes.Updated)
        {
            _lastEntityWriters[id] = changes.Context;
            // Without a previous version, only the entity-level writer is known.
            if (!changes.Previous.TryGetValue(id, out var previous))
            {
                continue;
            }

            foreach (var (prop, _, _) in PropertyDiff.Changed(previous, update.Entity))
            {
                _lastPropertyWriters[(id, prop.Name)] = changes.Context;
            }
        }
    }

    private ITransactionContext? LastWriter(EntityPatchConflict conflict)
    {
        // The writer of the property is preferred, then the writer of the entity. The result is
        // null if neither was remembered.
        if (conflict.PropertyName != null
            && _lastPropertyWriters.TryGetValue((conflict.EntityId, conflict.PropertyName), out var fromProperty))
        {
            return fromProperty;
        }

        _lastEntityWriters.TryGetValue(conflict.EntityId, out var fromEntity);
        return fromEntity;
    }

    private void ClearStacks()
    {
        _undo.Clear();
        _redo.Clear();
        // The writers serve only conflicts of the steps on the stacks, so they are cleared
        // together with them.
        _lastEntityWriters.Clear();
        _lastPropertyWriters.Clear();
    }

    private void RaiseChanged()
    {
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
