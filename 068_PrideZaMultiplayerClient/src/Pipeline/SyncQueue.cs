using PrideZa.Multiplayer.Client.Diagnostics;
using PrideZa.Multiplayer.Client.Enums;
using PrideZa.Multiplayer.Client.Models;
using PrideZa.Multiplayer.Contracts;
using Microsoft.Extensions.Logging;

namespace PrideZa.Multiplayer.Client.Pipeline;

/// <summary>
/// Serializes the inbound sync stream through one gate. Ops are buffered until they form a contiguous FIFO
/// sequence starting at the buffer's next expected version; the gate prevents concurrent
/// delivery (hub handler) and reconnect catch-up from applying two batches out of order. A failed apply
/// stops the queue so a broken link never corrupts models applied afterwards. A reordering buffer that stops
/// completing within <see cref="ReorderingBuffer.StallTimeout"/> is reported through the optional resync
/// callback so the replica re-pulls instead of staying stale.
/// </summary>
public sealed class SyncQueue : IDisposable
{
    private readonly ReorderingBuffer _buffer;
    private readonly ConflictResolver _resolver;
    private readonly VersionTracker _versions;
    private readonly Collector _collector;
    private readonly IOperationApplier _applier;
    private readonly IConflictPrompt _conflictPrompt;
    private readonly string _localClientId;
    private readonly ILogger? _logger;
    private readonly Func<Task>? _onStalled;
    private readonly SemaphoreSlim _applyGate = new(1, 1);
    private readonly RetrySeriesLogLevel<long> _stallReports = new();
    private readonly Timer? _stallTimer;
    private volatile bool _stopped;
    private bool _gateDisposed;

    public SyncQueue(
        ReorderingBuffer buffer,
        ConflictResolver resolver,
        VersionTracker versions,
        Collector collector,
        IOperationApplier applier,
        IConflictPrompt conflictPrompt,
        string localClientId,
        ILogger? logger = null,
        Func<Task>? onStalled = null)
    {
        _buffer = buffer ?? throw new ArgumentNullException(nameof(buffer));
        _resolver = resolver ?? throw new ArgumentNullException(nameof(resolver));
        _versions = versions ?? throw new ArgumentNullException(nameof(versions));
        _collector = collector ?? throw new ArgumentNullException(nameof(collector));
        _applier = applier ?? throw new ArgumentNullException(nameof(applier));
        _conflictPrompt = conflictPrompt ?? throw new ArgumentNullException(nameof(conflictPrompt));
        _localClientId = localClientId ?? throw new ArgumentNullException(nameof(localClientId));
        _logger = logger;
        _onStalled = onStalled;
        // The stall timer exists only with a callback and a finite, positive timeout; otherwise
        // stalls are checked only after a delivery.
        if (onStalled != null && buffer.StallTimeout > TimeSpan.Zero && buffer.StallTimeout != Timeout.InfiniteTimeSpan)
        {
            // A quiet stall is checked about four times per timeout, never more often than every 1
            // ms. For example, 10 s gives 2.5 s and 2 ms gives 1 ms.
            var period = TimeSpan.FromMilliseconds(Math.Max(1.0, buffer.StallTimeout.TotalMilliseconds / 4.0));
            // The task is discarded because CheckStallWhileQuietAsync catches every exception
            // itself, so nothing escapes onto the timer thread.
            _stallTimer = new Timer(_ => _ = CheckStallWhileQuietAsync(), null, period, period);
        }
    }

    /// <summary>
    /// Drains a consecutive batch in FIFO order while holding the apply gate. Returns the number of
    /// operations actually applied (conflict-drop and KeepLocal do not count).
    /// </summary>
    public async Task<int> EnqueueAsync(SyncOperation operation)
    {
        if (operation is null)
        {
            throw new ArgumentNullException(nameof(operation));
        }

        // This runs before the gate and only for our own ops, so ForgetUnsent is never asked about
        // remote ids. The op is still buffered and processed below.
        if (string.Equals(operation.OriginClientId, _localClientId, StringComparison.Ordinal)
            && _collector.ForgetUnsent(operation.OperationId))
        {
            _logger?.LogInformation(
                "[MP-CLI] SyncQueue: op {OperationId} v{ServerVersion} {EntityType} {EntityId} reached the server although its send reported failure; it is not sent again.",
                operation.OperationId, operation.ServerVersion, operation.EntityType, operation.EntityId);
        }

        // One batch at a time: hub delivery and catch-up both enter here, and two batches must
        // never interleave.
        await _applyGate.WaitAsync().ConfigureAwait(false);
        try
        {
            // Once stopped, ops are neither buffered nor observed, and 0 is returned.
            if (_stopped)
            {
                _logger?.LogDebug("[MP-CLI] SyncQueue stopped (failed apply or disposed): dropping op {OperationId} v{ServerVersion}.",
                    operation.OperationId, operation.ServerVersion);
                return 0;
            }

            // This is empty when the op leaves a gap before the next expected version.
            var ready = _buffer.Accept(operation);
            _logger?.LogDebug(
                "[MP-CLI] SyncQueue enqueue: op {OperationId} v{ServerVersion} {EntityType} {EntityId} from {Origin} -> {ReadyCount} op(s) ready to apply (next expected v{NextExpected}, {Buffered} buffered).",
                operation.OperationId, operation.ServerVersion, operation.EntityType, operation.EntityId, operation.OriginClientId, ready.Count, _buffer.NextExpectedVersion, _buffer.PendingCount);

            var applied = 0;
            try
            {
                // This is counted once, before any op of the batch runs, against the pending state
                // at that moment.
                var conflictTotal = CountConflicts(ready);
                var conflictIndex = 0;
                foreach (var op in ready)
                {
                    // Dispose can set this while a batch runs. The remaining ready ops are then
                    // neither applied nor observed.
                    if (_stopped)
                    {
                        break;
                    }

                    // The index is pre-incremented, so the first conflict of the batch gets
                    // QueueIndex 1.
                    if (await ProcessInOrderAsync(op, conflictTotal, () => ++conflictIndex).ConfigureAwait(false))
                    {
                        applied++;
                    }

                    // Every op taken from the buffer is observed, whether it was applied, skipped
                    // or kept local.
                    _versions.Observe(op.ServerVersion);
                }
            }
            catch
            {
                // Any failure stops the queue for good. The exception still reaches the caller,
                // and finally releases the gate.
                _stopped = true;
                throw;
            }

            // Stalls are only considered after a batch that applied nothing.
            await CheckStallAsync(applied).ConfigureAwait(false);
            return applied;
        }
        finally
        {
            _applyGate.Release();
        }
    }

    /// <summary>Releases the apply gate. Safe if a delivery is still waiting on it.</summary>
    public void Dispose()
    {
        // This is set first, so deliveries still waiting on the gate return 0 once they get in.
        _stopped = true;
        _stallTimer?.Dispose();
        // The semaphore is disposed only if it is free right now. If a delivery holds it, it stays
        // undisposed and a later Dispose call tries again.
        if (!_gateDisposed && _applyGate.Wait(0))
        {
            _applyGate.Dispose();
            _gateDisposed = true;
        }
    }

    /// <summary>
    /// Waits for any apply currently running on the gate to finish, without entering the gate or
    /// starting new work. Used by an owner that has finished draining the queue and needs to know
    /// no delivery is still applying before acting on the model (super-thin client). Returns
    /// immediately if the queue is disposed, so it cannot throw during teardown.
    /// </summary>
    public async Task WaitForApplyToEndAsync(CancellationToken cancellationToken = default)
    {
        if (_gateDisposed)
        {
            return;
        }

        try
        {
            // Dispose can run between the flag check and this wait, so the ObjectDisposedException
            // below ends the wait quietly.
            await _applyGate.WaitAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (ObjectDisposedException)
        {
            return;
        }

        // The gate is taken only to observe that it is free, so it is released at once.
        _applyGate.Release();
    }

    /// <summary>
    /// Reports the missing version when <paramref name="applied"/> is zero and the buffer holds ops whose
    /// next consecutive version stays missing past <see cref="ReorderingBuffer.StallTimeout"/>, then runs
    /// the resync callback. The callback runs while the gate is held, so it must fetch and
    /// enqueue without waiting for other queue work.
    /// </summary>
    private async Task CheckStallAsync(int applied)
    {
        // A batch that applied something made progress, so no stall is reported.
        if (_stopped || applied > 0 || !_buffer.IsStalled())
        {
            return;
        }

        var missing = _buffer.NextExpectedVersion;
        // The key is the missing version. After the first report, the same gap comes down at
        // Information, while a new gap is a Warning again.
        var level = _stallReports.Failed(missing);
        // Repeats of the same missing version within one stall episode come down at Information.
        _logger?.Log(level,
            "[MP-CLI] SyncQueue reordering buffer STALLED waiting for version {NextExpectedVersion} ({PendingCount} ops buffered, repeat: {Repeat}); resyncing.",
            missing, _buffer.PendingCount, level != LogLevel.Warning);
        // The clock restarts before the callback, so the next report waits a full timeout even if
        // the resync fails or brings nothing.
        _buffer.RestartStallClock();
        if (_onStalled is null)
        {
            return;
        }

        try
        {
            // The gate is held here, so awaiting EnqueueAsync on this queue from the callback
            // would wait on this very call.
            await _onStalled().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // Re-check on the next stall timeout.
            _logger?.Log(level, ex,
                "[MP-CLI] SyncQueue resync for the missing version {NextExpectedVersion} failed; retried after the next stall timeout.",
                missing);
        }
    }

    private async Task CheckStallWhileQuietAsync()
    {
        try
        {
            // Only while the gate is free: a concurrent delivery already owns the stall accounting.
            if (_stopped || !await _applyGate.WaitAsync(0).ConfigureAwait(false))
            {
                return;
            }

            try
            {
                // Passing 0 leaves the decision purely to the buffer's stall state.
                await CheckStallAsync(0).ConfigureAwait(false);
            }
            finally
            {
                _applyGate.Release();
            }
        }
        catch (ObjectDisposedException)
        {
            // Disposed while the timer fired.
        }
        catch (Exception ex)
        {
            _logger?.LogWarning(ex, "[MP-CLI] SyncQueue stall check failed.");
        }
    }

    /// <summary>
    /// Counts the remote operations in <paramref name="ready"/> that will surface a conflict prompt
    /// (<see cref="ConflictResolution.RequiresUserInput"/>) against the op still pending for the same
    /// entity, so each prompt can tell how many conflicts the batch holds.
    /// </summary>
    private int CountConflicts(System.Collections.Generic.IReadOnlyList<SyncOperation> ready)
    {
        var count = 0;
        foreach (var op in ready)
        {
            // Own ops are handled in ProcessInOrderAsync before any resolver call, so they never
            // prompt and are not counted.
            if (string.Equals(op.OriginClientId, _localClientId, StringComparison.Ordinal))
            {
                continue;
            }

            var local = _collector.GetPending(op.EntityType, op.EntityId);
            var rule = _resolver.Resolve(op, local);
            if (rule == ConflictResolution.RequiresUserInput)
            {
                count++;
            }
        }

        return count;
    }

    /// <returns>True when the operation was actually applied to the local models.</returns>
    private async Task<bool> ProcessInOrderAsync(SyncOperation remote, int conflictTotal, Func<int> nextConflictIndex)
    {
        // The three own-op checks below go from most to least specific and must keep this order.
        // An own op with nothing pending falls through to the resolver.
        var isOwn = string.Equals(remote.OriginClientId, _localClientId, StringComparison.Ordinal);
        var local = _collector.GetPending(remote.EntityType, remote.EntityId);

        // The echo of our own edit: the server took our value. The local model already holds the
        // change, so it is not applied again.
        if (isOwn && _collector.TryConsumeOwnEcho(remote.OperationId, out var clearPending))
        {
            _logger?.LogInformation(
                "[MP-CLI] SyncQueue own-echo: op {OperationId} v{ServerVersion} {EntityType} {EntityId} is our own edit acknowledged at v{ServerVersion}; not re-applying.",
                remote.OperationId, remote.ServerVersion, remote.EntityType, remote.EntityId, remote.ServerVersion);
            // The collector decides through clearPending whether the pending entry for the entity
            // is removed.
            if (clearPending)
            {
                _collector.Acknowledge(remote.EntityType, remote.EntityId, remote.OperationId);
            }
            return false;
        }

        // Our own op is still pending under the same id: the server stored it although the send
        // reported failure, so it is acknowledged instead of applied.
        if (isOwn && local is not null && string.Equals(local.OperationId, remote.OperationId, StringComparison.Ordinal))
        {
            _logger?.LogInformation(
                "[MP-CLI] SyncQueue own op stored despite a failed send: op {OperationId} v{ServerVersion} {EntityType} {EntityId}; acknowledged, not re-applying.",
                remote.OperationId, remote.ServerVersion, remote.EntityType, remote.EntityId);
            _collector.Acknowledge(remote.EntityType, remote.EntityId, remote.OperationId);
            return false;
        }

        // An own op while a different local op is pending for the entity comes from a superseded
        // session; the pending local op wins, so the op is not applied.
        if (isOwn && local is not null)
        {
            _logger?.LogInformation(
                "[MP-CLI] SyncQueue own op from another session: op {OperationId} v{ServerVersion} {EntityType} {EntityId} is superseded by pending local op {LocalOperationId}; not applying.",
                remote.OperationId, remote.ServerVersion, remote.EntityType, remote.EntityId, local.OperationId);
            return false;
        }

        // With nothing pending, both shown strategies return NoConflict.
        var resolution = _resolver.Resolve(remote, local);
        _logger?.LogDebug(
            "[MP-CLI] SyncQueue resolve: op {OperationId} v{ServerVersion} {EntityType} {EntityId} from {Origin} -> {Resolution} (pending local op: {HasLocal}).",
            remote.OperationId, remote.ServerVersion, remote.EntityType, remote.EntityId, remote.OriginClientId, resolution, local is not null);
        switch (resolution)
        {
            case ConflictResolution.NoConflict:
            case ConflictResolution.TakeRemote:
                await ApplyRemoteAsync(remote).ConfigureAwait(false);
                // The remote won over the edit we had pending: discard that edit.
                if (local is not null)
                {
                    // This comes after the apply, so if ApplyRemoteAsync throws, the local edit
                    // stays pending.
                    _collector.DiscardLost(local);
                }
                return true;
            case ConflictResolution.KeepLocal:
                // Keep the local edit: it is sent again so it gets a newer version than the remote
                // op and the other clients converge on it.
                _logger?.LogInformation(
                    "[MP-CLI] SyncQueue conflict KeepLocal: {EntityType} {EntityId} keeping local over remote op {OperationId} v{ServerVersion}; re-submitting local.",
                    remote.EntityType, remote.EntityId, remote.OperationId, remote.ServerVersion);
                // If nothing is pending, ResubmitLocalAsync sends nothing.
                await ResubmitLocalAsync(local).ConfigureAwait(false);
                return false;
            case ConflictResolution.RequiresUserInput:
            {
                var conflict = new PendingConflict
                {
                    EntityType = remote.EntityType,
                    EntityId = remote.EntityId,
                    Local = local ?? new SyncOperation(),
                    Remote = remote,
                    QueueIndex = nextConflictIndex(),
                    QueueTotal = conflictTotal,
                };
                _logger?.LogInformation(
                    "[MP-CLI] SyncQueue conflict RequiresUserInput: {EntityType} {EntityId} (conflict {Index} of {Total}); prompting user. Remote op {OperationId} v{ServerVersion}, local op {LocalOperationId}.",
                    remote.EntityType, remote.EntityId, conflict.QueueIndex, conflict.QueueTotal, remote.OperationId, remote.ServerVersion, conflict.Local.OperationId);
                // This blocks while the gate is held, so the rest of the batch and every other
                // delivery wait for the answer.
                var takeRemote = _conflictPrompt.Resolve(conflict);
                _logger?.LogInformation(
                    "[MP-CLI] SyncQueue conflict resolved by user: {EntityType} {EntityId} -> {Choice} (remote op {OperationId} v{ServerVersion}).",
                    remote.EntityType, remote.EntityId, takeRemote ? "TakeRemote" : "KeepLocal", remote.OperationId, remote.ServerVersion);
                if (takeRemote)
                {
                    await ApplyRemoteAsync(remote).ConfigureAwait(false);
                    // Only a user choice re-sends the remote value; an automatic TakeRemote above
                    // does not.
                    await ReassertRemoteAsync(remote).ConfigureAwait(false);
                    return true;
                }

                await ResubmitLocalAsync(local).ConfigureAwait(false);
                return false;
            }

            default:
                return false;
        }
    }

    /// <summary>
    /// Re-sends a pending local op with its server version cleared so the action of keeping the local
    /// edit competes in global order.
    /// </summary>
    private async Task ResubmitLocalAsync(SyncOperation? local)
    {
        if (local is null)
        {
            return;
        }

        _logger?.LogInformation(
            "[MP-CLI] SyncQueue resubmit local: op {OperationId} {EntityType} {EntityId} re-sent with fresh version to win convergence.",
            local.OperationId, local.EntityType, local.EntityId);
        // Zero is the version an op carries toward the server, per ISyncTransport.SubmitAsync.
        local.ServerVersion = 0;
        await SendLocalAsync(local).ConfigureAwait(false);
    }

    /// <summary>
    /// After the user chose the remote value for a conflict, an edit of the same
    /// entity that is still pending on this client would overwrite that choice once it is sent, and an
    /// edit queued while the conflict was being answered got a version below it. Both loop back here:
    /// the chosen remote op is re-sent under a fresh id (the collector otherwise resolves that id as the
    /// acknowledged echo of THIS client) so it carries the next global version.
    /// </summary>
    private async Task ReassertRemoteAsync(SyncOperation remote)
    {
        // OriginClientId is this client, so the echo of the re-sent op is handled by the own-op
        // checks rather than the resolver.
        var reassert = new SyncOperation
        {
            OperationId = Guid.NewGuid().ToString("N"),
            ProjectId = remote.ProjectId,
            OriginClientId = _localClientId,
            EntityType = remote.EntityType,
            EntityId = remote.EntityId,
            Kind = remote.Kind,
            Payload = remote.Payload,
        };
        _logger?.LogInformation(
            "[MP-CLI] SyncQueue reassert remote: op {OperationId} {EntityType} {EntityId} re-sends the chosen remote op {RemoteOperationId} v{ServerVersion} so it outranks the local op still in flight.",
            reassert.OperationId, reassert.EntityType, reassert.EntityId, remote.OperationId, remote.ServerVersion);
        await SendLocalAsync(reassert).ConfigureAwait(false);
    }

    private async Task SendLocalAsync(SyncOperation op)
    {
        try
        {
            // A send failure is logged and swallowed. Unlike a failed apply, it never stops the
            // queue.
            await _collector.SubmitLocalAsync(op).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // The op stays unsent; the replacement session resubmits it.
            _logger?.LogInformation(ex,
                "[MP-CLI] SyncQueue could not send op {OperationId} {EntityType} {EntityId}; it stays unsent for the replacement session.",
                op.OperationId, op.EntityType, op.EntityId);
        }
    }

    private async Task ApplyRemoteAsync(SyncOperation remote)
    {
        _logger?.LogDebug(
            "[MP-CLI] SyncQueue apply remote START: op {OperationId} v{ServerVersion} {Kind} {EntityType} {EntityId} from {Origin}, payload {PayloadLength} chars (echo suppression active).",
            remote.OperationId, remote.ServerVersion, remote.Kind, remote.EntityType, remote.EntityId, remote.OriginClientId, remote.Payload?.Length ?? 0);
        // The scope is disposed even when the apply throws.
        using (ServerWriteScope.Enter())
        {
            await _applier.ApplyAsync(remote).ConfigureAwait(false);
        }

        _logger?.LogDebug(
            "[MP-CLI] SyncQueue apply remote DONE: op {OperationId} v{ServerVersion} {EntityType} {EntityId} applied to local model.",
            remote.OperationId, remote.ServerVersion, remote.EntityType, remote.EntityId);
    }
}
