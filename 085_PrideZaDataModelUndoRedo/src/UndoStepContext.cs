namespace PrideZa.DataModel.UndoRedo;

/// <summary>A step being recorded. Obtained from <see cref="UndoHistory.BeginStep"/>.</summary>
public sealed class UndoStepContext : ITransactionContext, IDisposable
{
    internal UndoStepContext(UndoHistory owner, string displayName, IViewState viewBefore)
    {
        Owner = owner;
        DisplayName = displayName;
        ViewBefore = viewBefore;
    }

    internal StepRecorder Recorder { get; } = new();

    /// <inheritdoc/>
    public string DisplayName { get; }

    internal UndoHistory Owner { get; }

    internal IViewState ViewBefore { get; }

    internal bool IsCompleted { get; set; }

    /// <summary>Finishes the step and commits it with the view it ended in.</summary>
    public void Complete(IViewState viewAfter)
    {
        Owner.CompleteStep(this, viewAfter);
    }

    /// <summary>
    /// Completes the step with the view it started in.
    /// A step that was already completed is left alone.
    /// </summary>
    public void Dispose()
    {
        if (!IsCompleted)
        {
            // An uncompleted step is still committed with what it recorded. Its after view is the
            // starting view, so the step leaves the view where it began.
            Owner.CompleteStep(this, ViewBefore);
        }
    }
}
