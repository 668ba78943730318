using System;
using System.Threading;

namespace PrideZa.Multiplayer.Client.Pipeline
{
    /// <summary>
    /// Marks a thread as applying an <i>incoming remote</i> operation, so the change recorder can recognise
    /// the change and skip notification — a remote edit is never echoed back to the server.
    ///
    /// <b>Ambient</b> ([AsyncLocal]): the marker follows the current logical thread/async flow, so a scope on
    /// one thread does not affect another.
    /// Pair one-to-one with a <see cref="ServerWriteScope"/>.
    /// </summary>
    public sealed class RemoteApplyScope : IDisposable
    {
        /// <summary>
        /// Counts nesting depth. A change made inside an awaited child flow does not flow back to
        /// the caller's value.
        /// </summary>
        private static readonly AsyncLocal<int> Depth = new AsyncLocal<int>();
        private bool _disposed;

        /// <summary>True while inside a remote-apply scope on the current logical thread/async flow.</summary>
        public static bool IsActive => Depth.Value > 0;

        /// <summary>Enters a remote-apply scope (use with <c>using</c>); pair with a server-write scope.</summary>
        public static RemoteApplyScope Enter()
        {
            // Nested scopes stack. The flag stays set until every one of them has been disposed.
            Depth.Value++;
            return new RemoteApplyScope();
        }

        private RemoteApplyScope()
        {
        }

        /// <summary>Leaves this remote-apply scope.</summary>
        public void Dispose()
        {
            // A second Dispose returns early, so the depth is never decremented twice for one
            // scope.
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            Depth.Value--;
        }
    }
}
