namespace PrideZa.PluginSystem.Utils;

/// <summary>
/// A manual-reset event that is awaited: WaitAsync completes once Set is called and stays completed until
/// Reset.
/// </summary>
internal sealed class AsyncManualResetEvent
{
    private TaskCompletionSource _tcs = new(TaskCreationOptions.RunContinuationsAsynchronously);

    public Task WaitAsync() => Volatile.Read(ref _tcs).Task;

    public void Set() => Volatile.Read(ref _tcs).TrySetResult();

    public void Reset()
    {
        while (true)
        {
            var tcs = Volatile.Read(ref _tcs);
            // Only a completed source is swapped, so a waiter never holds a task that can no longer complete.
            if (!tcs.Task.IsCompleted
                || Interlocked.CompareExchange(ref _tcs, new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously), tcs) == tcs)
            {
                return;
            }
        }
    }
}
