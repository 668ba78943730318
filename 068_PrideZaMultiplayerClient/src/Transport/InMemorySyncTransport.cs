using PrideZa.Multiplayer.Client.Enums;
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Client.Transport;

/// <summary>
/// An <see cref="InMemorySyncBus"/> is the meeting point for any number of
/// <see cref="InMemorySyncTransport"/>s. It stands in for the SignalR hub: it assigns
/// monotonic server versions and fans an operation out to every connected client, which
/// is all the property under test (that two clients converge) actually requires.
/// </summary>
public sealed class InMemorySyncBus
{
    private readonly object _gate = new();
    /// <summary>
    /// Versions are counted per project, so each project's sequence starts at 1 on its own; 0 means
    /// nothing has been published yet.
    /// </summary>
    private readonly Dictionary<string, long> _versionByProject = new(StringComparer.Ordinal);
    /// <summary>
    /// Entries are only ever appended, never trimmed, so GetDiffs scans the project's whole
    /// history.
    /// </summary>
    private readonly Dictionary<string, List<SyncOperation>> _logByProject = new(StringComparer.Ordinal);
    private readonly List<InMemorySyncTransport> _clients = new();
    /// <summary>
    /// Holds operations stamped while DeferDeliveries was set, in publication order, until
    /// FlushDeliveries drains them.
    /// </summary>
    private readonly Queue<SyncOperation> _deferred = new();

    /// <summary>
    /// When <see langword="true"/>, a published operation is logged (so it can be recovered)
    /// but not delivered until <see cref="FlushDeliveries"/> is called. This lets a test
    /// reproduce the payload-before-operations race deterministically: the client refreshes
    /// its model in response to a payload, and any operation that has not yet been delivered
    /// is lost — exactly what the production client must guard against.
    /// </summary>
    public bool DeferDeliveries { get; set; }

    internal void Register(InMemorySyncTransport client)
    {
        lock (_gate) { _clients.Add(client); }
    }

    internal void Unregister(InMemorySyncTransport client)
    {
        lock (_gate) { _clients.Remove(client); }
    }

    /// <summary>
    /// Every operation on <paramref name="projectId"/> with a server version greater than
    /// <paramref name="fromVersionExclusive"/>. This is the "catch up from a known version"
    /// read the client performs once it has reconnected.
    /// </summary>
    public IReadOnlyList<SyncOperation> GetDiffs(string projectId, long fromVersionExclusive)
    {
        lock (_gate)
        {
            if (!_logByProject.TryGetValue(projectId, out var log))
            {
                return Array.Empty<SyncOperation>();
            }

            // The log is in ascending version order because Publish appends under the same lock
            // that bumps the version, so the result is ordered too. For example, with versions 1
            // to 5 logged, a start of 3 returns 4 and 5.
            var result = new List<SyncOperation>();
            foreach (var op in log)
            {
                if (op.ServerVersion > fromVersionExclusive)
                {
                    result.Add(op);
                }
            }

            return result;
        }
    }

    public long CurrentVersion(string projectId)
    {
        lock (_gate)
        {
            return _versionByProject.TryGetValue(projectId, out var v) ? v : 0L;
        }
    }

    internal void Publish(SyncOperation operation)
    {
        InMemorySyncTransport[] recipients;
        SyncOperation stamped;

        lock (_gate)
        {
            // The increment and the log append share one lock, so concurrent publishers never get
            // the same version or log out of order. For example, a project at 2 stamps its next
            // operation 3.
            var next = (_versionByProject.TryGetValue(operation.ProjectId, out var v) ? v : 0L) + 1;
            _versionByProject[operation.ProjectId] = next;
            stamped = operation.WithServerVersion(next);

            if (!_logByProject.TryGetValue(operation.ProjectId, out var log))
            {
                log = new List<SyncOperation>();
                _logByProject[operation.ProjectId] = log;
            }

            log.Add(stamped);

            if (DeferDeliveries)
            {
                _deferred.Enqueue(stamped);
                // A deferred operation is already in the log, so GetDiffs can return it before any
                // flush.
                return;
            }

            // Recipients are copied and handlers run outside the lock. A client registering after
            // this point misses this operation.
            recipients = _clients.ToArray();
        }

        // Delivery is not filtered by project, and the publisher's own transport is among the
        // recipients, so it receives its own operation back with the server version.
        foreach (var client in recipients)
        {
            client.Deliver(stamped);
        }
    }

    /// <summary>
    /// Delivers every operation published since the last flush, in publication order, to
    /// every registered client. Has no effect unless <see cref="DeferDeliveries"/> was set.
    /// </summary>
    public void FlushDeliveries()
    {
        SyncOperation[] pending;
        InMemorySyncTransport[] recipients;
        lock (_gate)
        {
            // Copying and clearing under one lock means an operation published during the flush is
            // either in this batch or left for the next, never delivered twice.
            pending = _deferred.ToArray();
            _deferred.Clear();
            recipients = _clients.ToArray();
        }

        // Operations form the outer loop so every client sees operation N before operation N+1.
        foreach (var op in pending)
        {
            foreach (var client in recipients)
            {
                client.Deliver(op);
            }
        }
    }
}

/// <summary>
/// A <see cref="ISyncTransport"/> backed by an <see cref="InMemorySyncBus"/>. Used by the
/// harness and by any test that wants two clients to converge without standing up a full
/// SignalR hub.
/// </summary>
public sealed class InMemorySyncTransport : ISyncTransport
{
    private readonly InMemorySyncBus _bus;
    private readonly string _clientId;
    private ConnectionState _state = ConnectionState.Offline;
    private string _projectId = string.Empty;

    public InMemorySyncTransport(InMemorySyncBus bus, string clientId)
    {
        _bus = bus ?? throw new ArgumentNullException(nameof(bus));
        _clientId = clientId ?? throw new ArgumentNullException(nameof(clientId));
    }

    public ConnectionState State => _state;

    public event Action<SyncOperation>? OperationReceived;
    public event Action<ConnectionState>? StateChanged;
#pragma warning disable CS0067 // Satisfies the ISyncTransport member set; nothing publishes these.
    public event Action<string>? PresenceReceived;
    public event Action<string>? InvitationReceived;
    public event Action<string>? InvitationRemoved;
    public event Action<string>? SnapshotUpdated;
    public event Action<string>? SharingChanged;
    public event Action<LockChange>? LockChanged;
#pragma warning restore CS0067

    public Task<LockResult> AcquireLockAsync(string entityType, string entityId, string userId, string userName, CancellationToken cancellationToken = default)
    {
        // Every lock request succeeds, because the bus models no contention.
        return Task.FromResult(new LockResult { Acquired = true });
    }

    public Task ReleaseLockAsync(string entityType, string entityId, CancellationToken cancellationToken = default) => Task.CompletedTask;
    public Task AnnouncePresenceAsync(string userJson, CancellationToken cancellationToken = default) => Task.CompletedTask;
    public Task RegisterUserAsync(string email, CancellationToken cancellationToken = default) => Task.CompletedTask;

    public Task ConnectAsync(string projectId, CancellationToken cancellationToken = default)
    {
        _projectId = projectId ?? throw new ArgumentNullException(nameof(projectId));
        _bus.Register(this);
        // There is no catch-up step, so anything published before connecting is reachable only
        // through GetDiffs.
        SetState(ConnectionState.Synced);
        return Task.CompletedTask;
    }

    public Task SubmitAsync(SyncOperation operation, CancellationToken cancellationToken = default)
    {
        if (operation is null)
        {
            throw new ArgumentNullException(nameof(operation));
        }

        // These fields are overwritten on the caller's own object, so the bus versions it under
        // this transport's project whatever the caller set.
        operation.OriginClientId = _clientId;
        operation.ProjectId = _projectId;
        _bus.Publish(operation);
        return Task.CompletedTask;
    }

    public Task NotifySnapshotUpdatedAsync(CancellationToken cancellationToken = default) => Task.CompletedTask;

    public Task DisconnectAsync(CancellationToken cancellationToken = default)
    {
        _bus.Unregister(this);
        SetState(ConnectionState.Offline);
        return Task.CompletedTask;
    }

    public ValueTask DisposeAsync()
    {
        // State is left unchanged, so no StateChanged fires on dispose.
        _bus.Unregister(this);
        return ValueTask.CompletedTask;
    }

    internal void Deliver(SyncOperation operation) => OperationReceived?.Invoke(operation);

    private void SetState(ConnectionState state)
    {
        // A repeated transition to the same state raises no event, so a second disconnect stays
        // silent.
        if (_state == state)
        {
            return;
        }

        _state = state;
        StateChanged?.Invoke(state);
    }
}
