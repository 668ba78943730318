using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Multiplayer.Client.Transport;
using PrideZa.Multiplayer.Contracts;
using Microsoft.Extensions.Logging;

namespace PrideZa.Multiplayer.Client.Pipeline
{
    /// <summary>
    /// Outgoing half of the pipeline: hands <b>already-translated</b> <see cref="SyncOperation"/>s to the transport.
    /// Keeps the per-entity "pending not-yet-acknowledged" map (<see cref="GetPending"/>/<see cref="Acknowledge"/>),
    /// the <b>un-echoed sends</b> used to recognise the broadcast of this client's own operation
    /// (<see cref="TryConsumeOwnEcho"/>), and the operations the transport refused, which are sent again once the
    /// connection is back (<see cref="ResubmitUnsentAsync"/>).
    /// </summary>
    public sealed class Collector
    {
        private readonly ISyncTransport _transport;
        private readonly ILogger? _logger;
        private Collector? _successor;

        /// <summary>
        /// One pending operation per entity: a newer send for the same entity overwrites the older
        /// entry, so acknowledgements and resend checks always compare against the latest send.
        /// </summary>
        private readonly ConcurrentDictionary<string, SyncOperation> _pendingByEntity
            = new ConcurrentDictionary<string, SyncOperation>(StringComparer.Ordinal);

        /// <summary>
        /// For each operation this client handed to the transport, how many copies of it were sent — and whose
        /// broadcast echo (the server relays senders too — FR-3) must still be dropped. It is what lets the echo
        /// be consumed <i>before</i> the send returns: an echo that arrives on the socket while the send is still
        /// awaiting the hub would otherwise slip past and be applied a second time. The count handles an
        /// identical operation sent twice in a row: the first echo clears one send and the second the other,
        /// in order. A key is dropped again when its send fails, so a failed send never leaves a swallowed echo
        /// behind to eat some other client's identical operation.
        /// </summary>
        private readonly Dictionary<string, int> _unechoedSends = new Dictionary<string, int>(StringComparer.Ordinal);

        /// <summary>
        /// Operations the transport refused, in order; resubmitted once the connection comes back
        /// (<see cref="ResubmitUnsentAsync"/>). Accessed under the same lock as <see cref="_unechoedSends"/>.
        /// </summary>
        private readonly List<SyncOperation> _unsent = new List<SyncOperation>();

        /// <summary>Wires the collector to the transport that delivers translated operations to the server.</summary>
        public Collector(ISyncTransport transport, ILogger? logger = null)
        {
            _transport = transport ?? throw new ArgumentNullException(nameof(transport));
            _logger = logger;
        }

        /// <summary>
        /// Sends a locally-translated operation to the server.
        /// No-op (returns <c>false</c>) while a <see cref="ServerWriteScope"/> is active: a change made while
        /// applying a remote operation is not sent back as one of this client's own edits.
        /// </summary>
        public async Task<bool> SubmitLocalAsync(SyncOperation operation, CancellationToken cancellationToken = default)
        {
            ArgumentNullException.ThrowIfNull(operation);

            // The flag belongs to the caller's async flow, so only a submit made inside that
            // flow's scope is suppressed. Other threads still send.
            if (ServerWriteScope.IsActive)
            {
                _logger?.LogInformation(
                    "[MP-CLI] Collector suppressed: op {OperationId} {Kind} {EntityType} {EntityId} not sent — inside ServerWriteScope (it is a remote apply, not a user edit).",
                    operation.OperationId, operation.Kind, operation.EntityType, operation.EntityId);
                return false;
            }

            _logger?.LogDebug("[MP-CLI] Collector submit local: op {OperationId} {Kind} {EntityType} {EntityId}, payload {PayloadLength} chars -> transport.",
                operation.OperationId, operation.Kind, operation.EntityType, operation.EntityId, operation.Payload?.Length ?? 0);

            return await SendAsync(operation, resend: false, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>
        /// Counts the operation as sent — so its echo is recognised (the server relays it back even to the sender,
        /// FR-3) — before it is actually sent, and un-counts it if the send fails. A failed send is kept for
        /// <see cref="ResubmitUnsentAsync"/> and the failure is rethrown.
        ///
        /// Routed to the <b>newest</b> collector in the chain once a <see cref="TakeOver"/> has handed the work over.
        /// </summary>
        /// <param name="resend">
        /// <c>true</c> when the operation is going out again after a failed send rather than for the first time.
        /// The resend respects a <i>newer</i> edit to the same entity: unless the operation is still the pending one
        /// of its entity, it is dropped.
        /// </param>
        private async Task<bool> SendAsync(SyncOperation operation, bool resend, CancellationToken cancellationToken)
        {
            // The ownership check and the counting sit in ONE critical section. Checking under the lock but
            // awaiting the transport outside it left a window in which TakeOver() ran while the send was still
            // returning: the counting then landed on a retired collector no echo will ever be handled by, and
            // the echo of an operation this client really did send was applied a second time.
            var entityKey = EntityKey(operation.EntityType, operation.EntityId);
            // A null operation id is counted under the same key as an empty one.
            var operationId = operation.OperationId ?? string.Empty;

            Collector? successor;
            // This dictionary is the lock object for both _unechoedSends and _unsent. InOwner and
            // TakeOver lock the same object, so they cannot interleave with the counting below.
            lock (_unechoedSends)
            {
                successor = _successor;
                if (successor is null)
                {
                    // A resend is skipped once a NEWER edit of the same entity is pending: the operation is then
                    // superseded and resubmitting it would put the entity back to where the newer edit left it.
                    if (resend && !IsPending(operation))
                    {
                        _logger?.LogDebug("[MP-CLI] Collector drops unsent op {OperationId} {EntityType} {EntityId}: a later op replaced it.",
                            operation.OperationId, operation.EntityType, operation.EntityId);
                        // Nothing was counted or recorded, so there is no echo to expect and
                        // nothing to undo.
                        return false;
                    }

                    // Recorded before the transport call, so GetPending already reports the
                    // operation while the send is in flight.
                    _pendingByEntity[entityKey] = operation;
                    // The first send of an id stores 1 and an identical second send stores 2. Each
                    // echo then counts off one.
                    _unechoedSends[operationId] = _unechoedSends.TryGetValue(operationId, out var count) ? count + 1 : 1;
                    // A fresh send supersedes anything still queued for resend under the same id
                    // or for the same entity, so an older refused edit cannot follow it out later.
                    _unsent.RemoveAll(op => IsSameOp(op, operation) || string.Equals(EntityKey(op.EntityType, op.EntityId), entityKey, StringComparison.Ordinal));
                }
            }

            // Forwarded outside this lock. The successor takes its own lock, and nothing is
            // counted on this collector.
            if (successor is not null)
            {
                return await successor.SendAsync(operation, resend, cancellationToken).ConfigureAwait(false);
            }

            try
            {
                // No lock can be held across an await. The counting is already in place, so an
                // echo that arrives during this call is still recognised.
                await _transport.SubmitAsync(operation, cancellationToken).ConfigureAwait(false);
            }
            catch
            {
                // The operation never reached the server, so no echo is coming for it — un-count it on the
                // collector that owns the work now.
                var failedOnto = InOwner(owner =>
                {
                    // Undoes exactly one increment. An earlier identical send that is still in
                    // flight keeps its count.
                    owner.CountOffOneSend(operationId);
                    // ... and keep it for a resubmit once the connection is back, if this collector still owns
                    // the work.
                    if (owner == this)
                    {
                        _unsent.Add(operation);
                    }
                });
                // The failure reaches the caller only when this collector still owns the work.
                // Otherwise the send is retried on the owner.
                if (failedOnto == this)
                {
                    throw;
                }

                // The reset adopted the work while this send was in flight: the retry goes to the collector that
                // owns it now.
                return await failedOnto.SendAsync(operation, resend: true, cancellationToken).ConfigureAwait(false);
            }

            return true;
        }

        /// <summary>
        /// Runs <paramref name="underLock"/> on the collector that owns this one's work after any <see cref="TakeOver"/>
        /// (the newest collector in the chain), under that collector's lock. Returns the owner it ran on.
        /// </summary>
        private Collector InOwner(Action<Collector> underLock)
        {
            // Only one lock is held at a time while walking the chain. This keeps clear of the
            // predecessor-first order TakeOver uses for its two locks.
            var candidate = this;
            while (true)
            {
                lock (candidate._unechoedSends)
                {
                    var next = candidate._successor;
                    if (next is null)
                    {
                        underLock(candidate);
                        return candidate;
                    }

                    candidate = next;
                }
            }
        }

        /// <summary>
        /// Claims one of this client's own un-echoed sends of <paramref name="operationId"/>: returns <c>true</c>
        /// when a send is still waiting to be confirmed and this broadcast is that confirmation. Sets
        /// <paramref name="lastSend"/> when the echo closed the last outstanding send of the operation.
        /// </summary>
        public bool TryConsumeOwnEcho(string? operationId, out bool lastSend)
        {
            var id = operationId ?? string.Empty;
            lock (_unechoedSends)
            {
                // An id with no outstanding send is another client's operation, or an echo already
                // claimed. The method returns false and changes nothing.
                if (!_unechoedSends.ContainsKey(id))
                {
                    lastSend = false;
                    return false;
                }

                lastSend = CountOffOneSend(id);
                return true;
            }
        }

        /// <summary>
        /// Counts off one of <paramref name="id"/>'s in-flight sends: returns <c>true</c> when that was the last
        /// outstanding send of the operation, <c>false</c> while another copy of it is still waiting (an operation
        /// sent twice in a row — the first echo pairs with its counter entry, the second with the next one).
        /// </summary>
        private bool CountOffOneSend(string id)
        {
            // With a count of 2, the first echo leaves 1 and returns false, and the second removes
            // the key and returns true.
            if (_unechoedSends.TryGetValue(id, out var count) && count > 1)
            {
                _unechoedSends[id] = count - 1;
                return false;
            }

            // Also returns true for an id that was never counted, because removing a missing key
            // does nothing.
            _unechoedSends.Remove(id);
            return true;
        }

        /// <summary>
        /// Compared by operation id only: the pending entry has to be this very operation, not
        /// merely one for the same entity.
        /// </summary>
        private bool IsPending(SyncOperation op) =>
            _pendingByEntity.TryGetValue(EntityKey(op.EntityType, op.EntityId), out var pending) &&
            IsSameOp(pending, op);

        private static bool IsSameOp(SyncOperation a, SyncOperation b) =>
            string.Equals(a.OperationId, b.OperationId, StringComparison.Ordinal);

        /// <summary>Number of outgoing operations whose echo has not come back yet — for tests around the reset handshake.</summary>
        internal int UnechoedSendCount
        {
            get { lock (_unechoedSends) { return _unechoedSends.Count; } }
        }

        /// <summary>Number of operations the transport refused and that are waiting for a resend — test hook.</summary>
        internal int UnsentCount
        {
            get { lock (_unechoedSends) { return _unsent.Count; } }
        }

        /// <summary>The outgoing operation still awaiting acknowledgement for the given entity, or <c>null</c>.</summary>
        public SyncOperation? GetPending(string entityType, string entityId) =>
            _pendingByEntity.TryGetValue(EntityKey(entityType, entityId), out var op) ? op : null;

        /// <summary>
        /// Clears the pending-operation record once its acknowledgement (same entity + operation id) is seen.
        /// </summary>
        public void Acknowledge(string entityType, string entityId, string operationId)
        {
            var key = EntityKey(entityType, entityId);
            if (_pendingByEntity.TryGetValue(key, out var pending) &&
                string.Equals(pending.OperationId, operationId, StringComparison.Ordinal))
            {
                // Removes only while the entry still holds the value just read, so a newer pending
                // operation stored in between is kept.
                _pendingByEntity.TryRemove(new KeyValuePair<string, SyncOperation>(key, pending));
            }
        }

        /// <summary>
        /// Takes over an earlier collector's work: its pending operations, its un-echoed sends and the operations
        /// still waiting for a resend. Afterwards the earlier collector routes its sends to this one.
        /// </summary>
        public void TakeOver(Collector previous)
        {
            ArgumentNullException.ThrowIfNull(previous);

            // Locks are taken predecessor-first.
            lock (previous._unechoedSends)
            {
                // With both locks held, a send on either collector cannot count between the copy
                // below and the hand-over.
                lock (_unechoedSends)
                {
                    foreach (var entry in previous._pendingByEntity)
                    {
                        // TryAdd keeps this collector's own pending entry when both collectors
                        // have one for the same entity.
                        _pendingByEntity.TryAdd(entry.Key, entry.Value);
                    }

                    // ... and the un-echoed sends, so the echo of an operation still awaiting its answer is
                    // recognised here instead of being applied a second time.
                    foreach (var entry in previous._unechoedSends)
                    {
                        // Counts add up. If the predecessor had 1 outstanding send of an id and
                        // this collector 2, three echoes are now expected here.
                        _unechoedSends[entry.Key] = (_unechoedSends.TryGetValue(entry.Key, out var count) ? count : 0) + entry.Value;
                    }

                    // ... and the resubmit list: operations the transport refused while the connection was down
                    // are resent by this collector.
                    _unsent.AddRange(previous._unsent);
                    // Cleared so the retired collector cannot resubmit the same operations a
                    // second time.
                    previous._unsent.Clear();

                    // Marked last, under both locks: from now on the old collector hands its sends to this one.
                    previous._successor = this;
                }
            }
        }

        /// <summary>
        /// Sends the operations the connection could not take, now that it is back up — in the order they were
        /// refused, each with its server version cleared. An operation superseded by a newer edit of the same
        /// entity is dropped.
        /// </summary>
        /// <remarks>
        /// When a send fails again, the operations not yet sent go back to the list and the failure is rethrown.
        /// Returns the number of operations actually handed over in this call.
        /// </remarks>
        public async Task<int> ResubmitUnsentAsync(CancellationToken cancellationToken = default)
        {
            List<SyncOperation> drained;
            lock (_unechoedSends)
            {
                // Copied and cleared under the lock, then sent outside it, because SendAsync
                // awaits the transport.
                drained = new List<SyncOperation>(_unsent);
                _unsent.Clear();
            }

            // Sequentially, in the order they were refused. An operation the transport still refuses (another
            // disconnect racing the resubmit) falls back to the list together with the ones not yet sent.
            var sent = 0;
            for (var index = 0; index < drained.Count; index++)
            {
                var op = drained[index];
                op.ServerVersion = 0L;
                try
                {
                    // SendAsync returns false for an operation superseded by a newer edit, so only
                    // real sends are counted.
                    if (await SendAsync(op, resend: true, cancellationToken).ConfigureAwait(false))
                    {
                        sent++;
                    }
                }
                catch
                {
                    // The failing operation was already put back by SendAsync's own catch. Only
                    // the ones after it are added here, which keeps the refused order.
                    var rest = drained.Skip(index + 1).ToList();
                    InOwner(owner => owner._unsent.AddRange(rest));
                    throw;
                }
            }

            return sent;
        }

        /// <summary>
        /// Forgets an operation waiting for a resend, so it is never sent. Routed to the newest collector in the
        /// chain. Returns whether an operation was forgotten.
        /// </summary>
        public bool ForgetUnsent(string? operationId)
        {
            var id = operationId ?? string.Empty;
            var removed = false;

            // RemoveAll drops every queued copy with this id, not just the first.
            InOwner(owner => removed = owner._unsent.RemoveAll(op =>
                string.Equals(op.OperationId, id, StringComparison.Ordinal)) > 0);
            return removed;
        }

        /// <summary>
        /// Forgets any trace of an operation that will never be applied: its pending entry (if it is still the
        /// pending operation of its entity), its un-echoed send count and its resubmit-list entry.
        /// </summary>
        public void DiscardLost(SyncOperation lost)
        {
            ArgumentNullException.ThrowIfNull(lost);

            var entityKey = EntityKey(lost.EntityType, lost.EntityId);
            // Removed only while it is still the entity's pending operation. A newer edit of the
            // same entity keeps its entry.
            if (_pendingByEntity.TryGetValue(entityKey, out var pending) && IsSameOp(pending, lost))
            {
                _pendingByEntity.TryRemove(new KeyValuePair<string, SyncOperation>(entityKey, pending));
            }

            lock (_unechoedSends)
            {
                // Drops the whole count of the id at once, however many copies were sent.
                _unechoedSends.Remove(lost.OperationId ?? string.Empty);
                _unsent.RemoveAll(op => IsSameOp(op, lost));
            }
        }

        /// <summary>
        /// The type length prefix keeps pairs apart: type "ab" with id "c" gives "2:abc", while
        /// type "a" with id "bc" gives "1:abc".
        /// </summary>
        private static string EntityKey(string? entityType, string? entityId) =>
            $"{entityType?.Length ?? 0}:{entityType}{entityId ?? string.Empty}";
    }
}
