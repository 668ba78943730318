using System;
using System.Collections.Generic;
using System.Threading;
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Client.Pipeline
{
    /// <summary>
    /// Order-restoring buffer placed in front of the <see cref="SyncQueue"/>.
    ///
    /// <para>
    /// Normally operations already arrive in <c>ServerVersion</c> order and this buffer is a pass-through.
    /// It exists because ordering is a <b>required property of this component</b>: any delivery path that
    /// does not preserve the server's order must not feed the model out of order.
    /// </para>
    /// <para>
    /// Only operations released by <see cref="Accept"/> — in strict contiguous <c>ServerVersion</c> order —
    /// are passed on.
    /// </para>
    /// <para>
    /// No dedup beyond the version: every operation carries a unique, monotonic version and passes once.
    /// Operations at or below the last released version (including those without a version,
    /// <c>ServerVersion == 0</c>) are dropped.
    /// </para>
    /// <para>
    /// Thread-safe: all access is guarded by one lock.
    /// </para>
    /// <para>
    /// <b>Stall detection</b>: when operations have been waiting behind a gap for <see cref="StallTimeout"/>,
    /// <see cref="IsStalled"/> reports the stream lost. The caller polls it from its processing thread
    /// instead of the buffer owning a timer.
    /// </para>
    /// </summary>
    public sealed class ReorderingBuffer
    {
        private readonly object _gate = new object();
        private readonly SortedDictionary<long, SyncOperation> _pending = new SortedDictionary<long, SyncOperation>();
        private readonly TimeSpan _stallTimeout;
        private readonly Func<DateTime> _clock;

        /// <summary>
        /// Starts at the baseline. Every version at or below it is dropped by Accept.
        /// </summary>
        private long _lastReleasedVersion;

        /// <summary>
        /// Creates a buffer expecting the first operation after <paramref name="baselineVersion"/>;
        /// nothing at or below the baseline is delivered.
        /// </summary>
        /// <param name="baselineVersion">Version the already-known state covers; operations at or below it are dropped.</param>
        /// <param name="stallTimeout">
        /// How long a gap (operations still buffered) may last before <see cref="IsStalled"/> reports the
        /// stream lost. Omitted means never.
        /// </param>
        /// <param name="clock">
        /// Time source for stall measurement. Injectable so tests can advance time deterministically
        /// instead of sleeping.
        /// </param>
        public ReorderingBuffer(long baselineVersion = 0L, TimeSpan? stallTimeout = null, Func<DateTime>? clock = null)
        {
            _lastReleasedVersion = baselineVersion;
            // With the infinite default, IsStalled returns false without ever reading the clock.
            _stallTimeout = stallTimeout ?? Timeout.InfiniteTimeSpan;
            _clock = clock ?? (() => DateTime.UtcNow);
        }

        // ---- runtime state (test visibility + stall detection) -----------------------------

        /// <summary>
        /// The version the buffer waits for next: <c>last released version + 1</c>
        /// (the first operation after the baseline when nothing has been released yet).
        /// </summary>
        public long NextExpectedVersion
        {
            get
            {
                lock (_gate)
                {
                    return _lastReleasedVersion + 1L;
                }
            }
        }

        /// <summary>How long a gap may last before <see cref="IsStalled"/> reports the stream lost.</summary>
        public TimeSpan StallTimeout => _stallTimeout;

        /// <summary>Number of operations currently waiting, blocked behind a version gap.</summary>
        public int PendingCount
        {
            get
            {
                lock (_gate)
                {
                    return _pending.Count;
                }
            }
        }

        /// <summary>
        /// Buffers the operation and releases every buffered operation that is now contiguous with the
        /// last released version, in ascending order. An operation that arrives out of order — version
        /// <c>gap + k</c> — waits here until versions <c>..gap + k - 1</c> have been released.
        ///
        /// Operations at or below the last released version (already delivered, e.g. an overlap between
        /// a replay and a live broadcast, or a duplicate) are dropped.
        /// </summary>
        public IReadOnlyList<SyncOperation> Accept(SyncOperation operation)
        {
            if (operation == null)
            {
                throw new ArgumentNullException(nameof(operation));
            }

            lock (_gate)
            {
                // With a baseline of 5, versions 1 to 5 and any operation carrying version 0 are
                // dropped.
                if (operation.ServerVersion <= _lastReleasedVersion)
                {
                    return Array.Empty<SyncOperation>();
                }

                // A second operation with a version that is buffered but not yet released replaces
                // the earlier one.
                _pending[operation.ServerVersion] = operation;
                var released = new List<SyncOperation>();
                // Example: last released 4 with 6 and 7 buffered. Accepting 5 releases 5, 6 and 7
                // in that order and leaves 7 as last released.
                while (_pending.TryGetValue(_lastReleasedVersion + 1L, out var next))
                {
                    released.Add(next);
                    _pending.Remove(_lastReleasedVersion + 1L);
                    _lastReleasedVersion++;
                }

                // The stall clock runs only while something is buffered, so it is cleared once
                // everything has been released.
                if (_pending.Count == 0)
                {
                    _oldestPendingSince = null;
                }
                else if (_oldestPendingSince == null)
                {
                    // A gap just opened (operations are waiting behind a missing version): start the
                    // stall clock. It is cleared once nothing is buffered any more.
                    _oldestPendingSince = _clock();
                }

                return released;
            }
        }

        /// <summary>
        /// True when a gap is stuck: operations have been buffered behind a version that did not arrive
        /// for <see cref="StallTimeout"/>. Always false with the default infinite timeout. The caller polls
        /// this from its own processing thread instead of the buffer owning a timer.
        /// </summary>
        public bool IsStalled()
        {
            // _stallTimeout is readonly, so it is checked before taking the lock.
            if (_stallTimeout == Timeout.InfiniteTimeSpan)
            {
                return false;
            }

            lock (_gate)
            {
                // Measured from when the gap opened, not from the latest arrival. With a 5 s
                // timeout and the gap opened at t=0, operations arriving at t=3 do not move it,
                // and the buffer reports stalled at t=5.
                return _oldestPendingSince != null && _clock() - _oldestPendingSince.Value >= _stallTimeout;
            }
        }

        /// <summary>
        /// Restarts the stall clock for the current gap, so <see cref="IsStalled"/> fires only
        /// <see cref="StallTimeout"/> from now. No-op while nothing is buffered.
        /// </summary>
        public void RestartStallClock()
        {
            lock (_gate)
            {
                if (_pending.Count > 0)
                {
                    // Moves the start to now. A gap that opened earlier then gets a full
                    // StallTimeout again.
                    _oldestPendingSince = _clock();
                }
            }
        }

        /// <summary>
        /// Drops every buffered operation and restarts the sequence at <i>version + 1</i>.
        /// </summary>
        public void Reset(long baselineVersion)
        {
            lock (_gate)
            {
                // Buffered operations are discarded, not delivered. After the reset, the next
                // expected version is baselineVersion + 1.
                _pending.Clear();
                _lastReleasedVersion = baselineVersion;
                _oldestPendingSince = null;
            }
        }

        // Stall clock (caller-polled, see IsStalled): when the current gap was opened.
        private DateTime? _oldestPendingSince;
    }
}
