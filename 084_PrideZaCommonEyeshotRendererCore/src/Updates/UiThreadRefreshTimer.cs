namespace PrideZa.Common.EyeshotRenderer.Core.Updates;

/// <summary>
/// Runs a refresh on the UI thread at a throttled cadence whenever one was requested - either externally
/// (<see cref="_takeExternalRequest"/>) or locally through <see cref="Request"/>.
/// </summary>
public sealed class UiThreadRefreshTimer : IDisposable
{
    private readonly SynchronizationContext _uiContext;
    private readonly Func<bool> _takeExternalRequest;
    private readonly Action _refresh;
    /// <summary>
    /// Ticks run on the thread pool. Only the refresh itself is posted to the UI context.
    /// </summary>
    private readonly System.Threading.Timer _timer;

    private bool _requested;
    private volatile bool _isStopped;
    private readonly object _syncLock = new();

    public UiThreadRefreshTimer(SynchronizationContext uiContext, Func<bool> takeExternalRequest, Action refresh)
    {
        _uiContext = uiContext;
        _takeExternalRequest = takeExternalRequest;
        _refresh = refresh;
        // First tick after 1 s, then every 200 ms.
        _timer = new System.Threading.Timer(_ => Tick(), null, 1000, 200);
    }

    /// <summary>
    /// Ask for a refresh on the next tick - callable from any thread; it only sets a flag.
    /// </summary>
    public void Request()
    {
        // The lock keeps this set from slipping between the read and the clear in IsRefreshDue, so
        // a request is never lost.
        lock (_syncLock)
        {
            _requested = true;
        }
    }

    public void Dispose()
    {
        // Set before the timer is disposed, so a refresh already posted to the UI thread is
        // skipped.
        _isStopped = true;
        _timer.Dispose();
    }

    /// <summary>True if a refresh was requested since the last reading, either externally or through
    /// <see cref="Request"/> - clearing both requests in the process.</summary>
    internal bool IsRefreshDue()
    {
        bool requestedLocally;
        lock (_syncLock)
        {
            requestedLocally = _requested;
            _requested = false;
        }

        // Called before the || so the external request is consumed on every tick, even when a
        // local one is already set.
        bool requestedExternally = _takeExternalRequest();
        return requestedExternally || requestedLocally;
    }

    /// <summary>Posts a refresh to the UI thread if one is due.</summary>
    internal void Tick()
    {
        if (!IsRefreshDue())
        {
            return;
        }

        try
        {
            // If the post fails, the request has already been cleared and this refresh is dropped.
            _uiContext.Post(_ => RefreshUnlessStopped(), null);
        }
        catch (InvalidOperationException)
        {
            // the UI context is already torn down - nothing to do
        }
    }

    private void RefreshUnlessStopped()
    {
        // Checked on the UI thread, because a post can be queued just before Dispose.
        if (_isStopped)
        {
            return;
        }

        _refresh();
    }
}
