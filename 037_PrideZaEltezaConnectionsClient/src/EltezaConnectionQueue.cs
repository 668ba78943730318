/*
 * Runs asynchronous operations one at a time per connection id by chaining each new operation
 * behind a task that completes when all earlier ones on that id have ended. The chain tail sits in
 * a lock-guarded dictionary and is removed once the last queued operation finishes. A replaceable
 * cancellation source per queue lets Cancel and CancelAll stop operations already queued without
 * touching later ones, and an AsyncLocal set rejects re-entrant calls.
 */
namespace PrideZa.Elteza.ConnectionsClient;

using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Per-connection FIFO queue. Mutating operations on the same connection id
/// run one at a time in arrival order; different ids run in parallel.
/// </summary>
internal sealed class EltezaConnectionQueue
{
    private sealed class ConnectionQueue
    {
        /// <summary>
        /// Chain tail: completes once every operation queued so far has ended, successfully or not.
        /// </summary>
        public Task AllQueuedOperationsFinished { get; set; } = Task.CompletedTask;

        public CancellationTokenSource Cancellation { get; private set; } = new();

        /// <summary>
        /// Operations already queued hold the old token and get cancelled; operations queued
        /// afterwards get the new one.
        /// </summary>
        public CancellationTokenSource ReplaceCancellation()
        {
            CancellationTokenSource previous = Cancellation;
            Cancellation = new CancellationTokenSource();
            return previous;
        }
    }

    // Which connections' operations are running in the current async call chain.
    private readonly AsyncLocal<ImmutableHashSet<Guid>> runningConnections = new();
    private readonly object queuesLock = new();
    private readonly Dictionary<Guid, ConnectionQueue> queuesByConnection = new();

    public Task<T> RunExclusiveAsync<T>(Guid connectionId, Func<CancellationToken, Task<T>> operation, CancellationToken cancellationToken = default)
    {
        // A nested call on its own connection would wait on a chain containing itself. Example:
        // operation A on id X calls RunExclusiveAsync(X, ...); X is in the AsyncLocal set there,
        // so the inner call returns a faulted task.
        if (IsCalledFromOwnOperation(connectionId))
            return Task.FromException<T>(WaitsForItself(connectionId));

        // Keeps the next queued operation from running inline on the thread that completes this
        // source.
        TaskCompletionSource thisAndPreviousFinished = new(TaskCreationOptions.RunContinuationsAsynchronously);
        Task previousOperationsFinished;
        CancellationToken queueCancellation;

        lock (queuesLock)
        {
            ConnectionQueue queue = GetOrAddQueue(connectionId);
            previousOperationsFinished = queue.AllQueuedOperationsFinished;
            queueCancellation = queue.Cancellation.Token;
            // Swapping the tail under the lock fixes arrival order: each caller waits on exactly
            // its predecessor's tail.
            queue.AllQueuedOperationsFinished = thisAndPreviousFinished.Task;
        }

        Task<T> thisOperation = WaitForPreviousThenRunAsync(connectionId, previousOperationsFinished, operation, queueCancellation, cancellationToken);
        // Releasing the next operation is tied to this operation ending, not to the caller
        // awaiting it.
        _ = SignalNextWhenFinishedAsync(connectionId, previousOperationsFinished, thisOperation, thisAndPreviousFinished);
        return thisOperation;
    }

    public Task RunExclusiveAsync(Guid connectionId, Func<CancellationToken, Task> operation, CancellationToken cancellationToken = default)
        => RunExclusiveAsync(connectionId, async token => { await operation(token).ConfigureAwait(false); return true; }, cancellationToken);

    public void Cancel(Guid connectionId)
    {
        CancellationTokenSource? queueCancel = null;
        lock (queuesLock)
        {
            if (queuesByConnection.TryGetValue(connectionId, out ConnectionQueue? queue))
                queueCancel = queue.ReplaceCancellation();
        }

        // While holding queuesLock, cancellation callbacks on other threads must not run.
        queueCancel?.Cancel();
    }

    public void CancelAll()
    {
        List<CancellationTokenSource> toCancel = new();
        lock (queuesLock)
        {
            foreach (ConnectionQueue queue in queuesByConnection.Values)
                toCancel.Add(queue.ReplaceCancellation());
        }

        // While holding queuesLock, cancellation callbacks on other threads must not run.
        toCancel.ForEach(source => source.Cancel());
    }

    private ConnectionQueue GetOrAddQueue(Guid connectionId)
    {
        if (!queuesByConnection.TryGetValue(connectionId, out ConnectionQueue? queue))
        {
            queue = new ConnectionQueue();
            queuesByConnection.Add(connectionId, queue);
        }

        return queue;
    }

    private bool IsCalledFromOwnOperation(Guid connectionId)
        => runningConnections.Value?.Contains(connectionId) == true;

    private static InvalidOperationException WaitsForItself(Guid connectionId)
        => new($"A Elteza operation on connection {connectionId} waited for its own connection's queue, which would never complete.");

    private async Task<T> WaitForPreviousThenRunAsync<T>(Guid connectionId, Task previousOperationsFinished,
        Func<CancellationToken, Task<T>> operation, CancellationToken queueCancellation, CancellationToken cancellationToken)
    {
        using CancellationTokenSource callerOrQueueCancellation = CancellationTokenSource.CreateLinkedTokenSource(queueCancellation, cancellationToken);
        // Cancelling here abandons only this wait; successors still wait for earlier operations
        // because SignalNextWhenFinishedAsync awaits them too.
        await previousOperationsFinished.WaitAsync(callerOrQueueCancellation.Token).ConfigureAwait(false);
        // Marks the connection as running for this async flow, including code the operation calls;
        // the change does not flow back to the caller.
        runningConnections.Value = (runningConnections.Value ?? ImmutableHashSet<Guid>.Empty).Add(connectionId);
        return await operation(callerOrQueueCancellation.Token).ConfigureAwait(false);
    }

    private async Task SignalNextWhenFinishedAsync(Guid connectionId, Task previousOperationsFinished, Task thisOperation, TaskCompletionSource thisAndPreviousFinished)
    {
        // SuppressThrowing lets faulted or cancelled operations still release the queue.
        await Task.WhenAll(previousOperationsFinished, thisOperation).ConfigureAwait(ConfigureAwaitOptions.SuppressThrowing);

        lock (queuesLock)
        {
            // Removes the entry only if no newer operation has replaced the tail; otherwise the
            // newest one's signal removes it later.
            if (queuesByConnection.TryGetValue(connectionId, out ConnectionQueue? queue)
                && ReferenceEquals(queue.AllQueuedOperationsFinished, thisAndPreviousFinished.Task))
            {
                queuesByConnection.Remove(connectionId);
            }
        }

        // Completing this TCS releases the next operation queued on this connection.
        thisAndPreviousFinished.TrySetResult();
    }
}
