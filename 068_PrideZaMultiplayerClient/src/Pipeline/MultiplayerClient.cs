using System;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.Multiplayer.Client.Enums;
using PrideZa.Multiplayer.Client.Transport;
using PrideZa.Multiplayer.Contracts;
using Microsoft.Extensions.Logging;

namespace PrideZa.Multiplayer.Client.Pipeline
{
    /// <summary>
    /// Facade over one link: transport + <see cref="Collector"/> + <see cref="SyncQueue"/>.
    ///
    /// Incoming ops flow: transport -> OperationReceived -> queue.
    /// Outgoing local ops call SubmitLocalAsync directly.
    /// Implements IAsyncDisposable (DI-friendly).
    /// </summary>
    public sealed class MultiplayerClient : IAsyncDisposable
    {
        private readonly ISyncTransport _transport;
        private readonly Collector _collector;
        private readonly SyncQueue _queue;
        private readonly ILogger? _logger;
        /// <summary>
        /// Keeps repeated ConnectAsync calls from subscribing the handlers twice. DisposeAsync
        /// clears it.
        /// </summary>
        private bool _subscribed;

        private bool _diverged;
        /// <summary>
        /// Held as an int so Interlocked.Exchange can swap it. It starts at the enum's zero value.
        /// </summary>
        private int _transportState;

        public MultiplayerClient(ISyncTransport transport, Collector collector, SyncQueue queue, ILogger? logger = null)
        {
            _transport = transport ?? throw new ArgumentNullException(nameof(transport));
            _collector = collector ?? throw new ArgumentNullException(nameof(collector));
            _queue = queue ?? throw new ArgumentNullException(nameof(queue));
            _logger = logger;
        }

        /// <summary>Current link state, reported through <see cref="StateChanged"/>. Stays <see cref="ConnectionState.Lost"/> once this client stopped mirroring the server (apply failure, FR-5) — it is <b>not</b> a reconnect it can recover by.</summary>
        public ConnectionState State => _diverged ? ConnectionState.Lost : _transport.State;

        /// <summary>True when an incoming operation could not be applied: the local model misses an edit the rest of
        /// the fleet accepted, and it no longer reflects the server (FR-5, a lost update). Sticky for the lifetime
        /// of this client.</summary>
        public bool IsDiverged => _diverged;

        /// <summary>The error that stopped the link when <see cref="IsDiverged"/> — surfaced by the caller's UI.</summary>
        public Exception? ApplyFailure { get; private set; }

        /// <summary>Raised when the link state changes (e.g. lost / reconnected).</summary>
        public event Action<ConnectionState>? StateChanged;

        /// <summary>Wires the queue + pipeline and opens the transport link for a project.</summary>
        public async Task ConnectAsync(string projectId, CancellationToken cancellationToken = default)
        {
            if (!_subscribed)
            {
                _transport.OperationReceived += OnOperationReceived;
                _transport.StateChanged += OnStateChanged;
                _subscribed = true;
            }

            await _transport.ConnectAsync(projectId, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>Sends a locally-translated operation to the server.</summary>
        public Task SubmitLocalAsync(SyncOperation operation) => _collector.SubmitLocalAsync(operation);

        /// <summary>
        /// Being async void, this handler catches every exception itself. Otherwise the failure
        /// would escape the transport's event with no caller to observe it.
        /// </summary>
        private async void OnOperationReceived(SyncOperation operation)
        {
            try
            {
                await _queue.EnqueueAsync(operation).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                // The incoming op never reached the model, so this client mirrors the server minus that op —
                // a lost update (FR-5). Surface it now instead of silently swallowing it inside an async-void.
                _logger?.LogDebug(ex, "[MP-CLI] MultiplayerClient: failed to process incoming op {OperationId} v{ServerVersion} {EntityType} {EntityId} from {Origin}; the local model misses it (state -> Lost).",
                    operation.OperationId, operation.ServerVersion, operation.EntityType, operation.EntityId, operation.OriginClientId);
                ApplyFailure = ex;
                // Nothing in this class resets it, so every later state report is Lost.
                _diverged = true;
                StateChanged?.Invoke(ConnectionState.Lost);
            }
        }

        private void OnStateChanged(ConnectionState state)
        {
            // The exchange yields the previous state, which is how the transition into Synced is
            // detected below.
            var previous = (ConnectionState)Interlocked.Exchange(ref _transportState, (int)state);
            // While diverged, subscribers always see Lost, whatever the transport reports.
            StateChanged?.Invoke(_diverged ? ConnectionState.Lost : state);

            // Back to Synced after an outage finishes the edits that failed to send while the link was down.
            // A diverged link never resubmits. Syncing is the connect (and catch-up) a host starts again.
            if (state == ConnectionState.Synced && previous is ConnectionState.Syncing or ConnectionState.Reconnecting && !_diverged)
            {
                // Not awaited, but ResubmitUnsentAsync catches every exception. It runs only on a
                // move from Syncing or Reconnecting into Synced, never on Synced to Synced.
                _ = ResubmitUnsentAsync();
            }
        }

        /// <summary>Best-effort: sends the edits that failed to send during an outage (<see cref="Collector.ResubmitUnsentAsync"/>). A failure is only logged; the edits stay queued for the next reconnect.</summary>
        private async Task ResubmitUnsentAsync()
        {
            try
            {
                var sent = await _collector.ResubmitUnsentAsync().ConfigureAwait(false);
                if (sent > 0)
                {
                    _logger?.LogInformation("[MP-CLI] MultiplayerClient: sent {Count} local edit(s) whose send failed before the connection came back.", sent);
                }
            }
            catch (Exception error)
            {
                _logger?.LogDebug(error, "[MP-CLI] MultiplayerClient: sending the edits that failed during the outage failed again; they stay queued.");
            }
        }

        /// <summary>Waits until all operations received before this call have been applied (test helper).</summary>
        public Task WaitForApplyToEndAsync(CancellationToken cancellationToken = default)
            => _queue.WaitForApplyToEndAsync(cancellationToken);

        /// <summary>Disposes the client and releases the transport link and background queue.</summary>
        public async ValueTask DisposeAsync()
        {
            _logger?.LogInformation("[MP-CLI] MultiplayerClient disposing: unsubscribing pipeline + disposing transport and queue.");
            if (_subscribed)
            {
                // Unsubscribed before the transport and queue are disposed, so no incoming
                // operation is handed to a disposed queue.
                _transport.OperationReceived -= OnOperationReceived;
                _transport.StateChanged -= OnStateChanged;
                _subscribed = false;
            }

            await _transport.DisposeAsync().ConfigureAwait(false);
            _queue.Dispose();
        }
    }
}
