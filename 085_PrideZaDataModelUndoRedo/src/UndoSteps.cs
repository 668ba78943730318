/*
 * Opens steps on the host's current history and hands them out as IUndoAction. Begin refuses to
 * record while the history is busy, or when BeginStep throws InvalidOperationException. In both
 * cases it reports to diagnostics and returns the shared no-op action. Otherwise the view is
 * captured at the start and again on Complete. Disposing without Complete ends the step with its
 * starting view.
 */
namespace PrideZa.DataModel.UndoRedo;

/// <inheritdoc/>
public sealed class UndoSteps : IUndoSteps
{
    private IUndoHistoryHost host;

    private IViewStateCapture views;

    private IUndoRedoDiagnostics diagnostics;

    /// <summary>Creates the steps service.</summary>
    public UndoSteps(IUndoHistoryHost host, IViewStateCapture views, IUndoRedoDiagnostics diagnostics)
    {
        this.host = host;
        this.views = views;
        this.diagnostics = diagnostics;
    }

    /// <inheritdoc/>
    public IUndoAction Begin(string displayName)
    {
        IUndoHistory history = host.Current;
        // Callers still get an action they can use and dispose; its Context is
        // TransactionContext.None, so their changes go unrecorded.
        if (history.IsBusy)
        {
            diagnostics.StepNotRecorded(displayName);
            return UnrecordedUndoAction.Instance;
        }

        try
        {
            UndoStepContext context = history.BeginStep(displayName, views.Capture());
            return new RecordedAction(context, views);
        }
        catch (InvalidOperationException)
        {
            diagnostics.StepNotRecorded(displayName);
            return UnrecordedUndoAction.Instance;
        }
    }

    /// <summary>An open history step.</summary>
    private sealed class RecordedAction : IUndoAction
    {
        private UndoStepContext context;

        private IViewStateCapture views;

        public RecordedAction(UndoStepContext context, IViewStateCapture views)
        {
            this.context = context;
            this.views = views;
        }

        public ITransactionContext Context => context;

        public void Complete()
        {
            // The view after is taken when Complete is called, not at disposal.
            context.Complete(views.Capture());
        }

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
