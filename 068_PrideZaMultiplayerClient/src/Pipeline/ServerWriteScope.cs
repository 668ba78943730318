using System;
using System.Threading;

namespace PrideZa.Multiplayer.Client.Pipeline
{
    /// <summary>
    /// Marks a thread as applying an <i>incoming remote</i> operation, so the <see cref="Collector"/> suppresses
    /// sending it (avoids echo).
    ///
    /// <b>Ambient</b> ([AsyncLocal]): the marker follows the current logical thread/async flow, so a scope on
    /// one thread does not affect another. Pair one-to-one with a <see cref="RemoteApplyScope"/> (enter both,
    /// dispose both).
    /// </summary>
    public sealed class ServerWriteScope : IDisposable
    {
        /// <summary>
        /// Counts nesting depth, per async flow. A value changed in an awaited child flow is not
        /// seen by the caller afterwards.
        /// </summary>
        private static readonly AsyncLocal<int> Depth = new AsyncLocal<int>();
        private bool _disposed;

        /// <summary>True while inside a server-write scope on the current logical thread/async flow.</summary>
        public static bool IsActive => Depth.Value > 0;

        /// <summary>Enters a server-write scope (use with <c>using</c>); pair with a remote-apply scope.</summary>
        public static ServerWriteScope Enter()
        {
            // Nested scopes stack. The Collector keeps suppressing sends until every one of them
            // is disposed.
            Depth.Value++;
            return new ServerWriteScope();
        }

        private ServerWriteScope()
        {
        }

        /// <summary>Leaves this server-write scope.</summary>
        public void Dispose()
        {
            // A repeated Dispose does nothing, so one scope never lowers the depth twice.
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            Depth.Value--;
        }
    }
}
