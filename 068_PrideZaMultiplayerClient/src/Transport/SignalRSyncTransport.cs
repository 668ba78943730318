using System.Net.Http.Json;
using PrideZa.Multiplayer.Client.Diagnostics;
using PrideZa.Multiplayer.Client.Enums;
using PrideZa.Multiplayer.Client.Pipeline;
using PrideZa.Multiplayer.Client.Serialization;
using PrideZa.Multiplayer.Contracts;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using System.Text.Json;

namespace PrideZa.Multiplayer.Client.Transport;

/// <summary>
/// SignalR-backed <see cref="ISyncTransport"/>: a persistent connection to <c>/hubs/sync</c> that joins a project
/// group, submits diffs and receives broadcast ones, plus a small HTTP client for the diff-tail catch-up on connect.
/// </summary>
public sealed class SignalRSyncTransport : ISyncTransport, IAsyncDisposable
{
    /// <summary>
    /// Web defaults give camelCase names and case-insensitive property matching, so the lock JSON
    /// that arrives as a string binds to LockChange's PascalCase properties.
    /// </summary>
    private static readonly JsonSerializerOptions LockJsonOptions = new(JsonSerializerDefaults.Web);

    private readonly HubConnection _connection;
    // The diff-tail catch-up uses a plain HttpClient (the hub is the only SignalR endpoint). It carries the same
    // Bearer access token that the hub connection uses, so the HTTP diff-tail calls authenticate against
    // the same backend identity as SignalR.
    private readonly HttpClient _http;
    private readonly VersionTracker? _versions;
    private readonly Func<Task<string?>>? _accessTokenProvider;
    private readonly ILogger<SignalRSyncTransport> _logger;
    /// <summary>
    /// Stays empty until ConnectAsync. A connection opened only for the user channel keeps it
    /// empty, and RejoinAsync and RejoinAndCatchUpAsync branch on that.
    /// </summary>
    private string _projectId = string.Empty;
    // Last-joined user + email, kept so a reconnect can re-JoinProject (which re-adds it to its SignalR group and
    // re-registers it), re-announce presence and re-register the user channel (group memberships are per-connection).
    private string? _lastUserJson;
    private string? _lastEmail;
    /// <summary>
    /// Starts at the enum's default value. It changes only through SetState, which raises
    /// StateChanged only on an actual change.
    /// </summary>
    private ConnectionState _state;
    // Latched once a SubmitDiff send fails, so later sends do not move the state away from Lost. Cleared by a
    // successful connect or a successful rejoin + catch-up after a reconnect.
    private volatile bool _sendFailed;
    // Picks the log level for a series of failing tail fetches per project; reset once a fetch succeeds.
    private readonly RetrySeriesLogLevel<string?> _tailFetchFailures = new();

    /// <param name="serverUrl">Server base URL, e.g. <c>http://localhost:5101</c>.</param>
    /// <param name="logger">Logger for transport diagnostics.</param>
    /// <param name="versions">Optional tracker used to decide what to fetch on connect (latest applied version).</param>
    /// <param name="accessTokenProvider">
    /// Supplies the bearer access token. When set, the same token is attached to every hub call and to the
    /// diff-tail HTTP call, so the backend sees an authenticated identity.
    /// </param>
    public SignalRSyncTransport(string serverUrl, ILogger<SignalRSyncTransport> logger, VersionTracker? versions = null,
                                Func<Task<string?>>? accessTokenProvider = null)
    {
        if (string.IsNullOrWhiteSpace(serverUrl))
        {
            throw new ArgumentException("Server URL must be provided.", nameof(serverUrl));
        }

        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _versions = versions;
        _accessTokenProvider = accessTokenProvider;
        // The HTTP client's base address is derived from the configured server URL by ServerAddress.BaseAddress.
        _http = new HttpClient { BaseAddress = ServerAddress.BaseAddress(serverUrl) };

        var hubUrl = serverUrl.TrimEnd('/') + "/hubs/sync";
        _connection = new HubConnectionBuilder()
            .WithUrl(hubUrl, options =>
            {
                if (accessTokenProvider != null)
                {
                    options.AccessTokenProvider = accessTokenProvider;
                }
            })
            .WithAutomaticReconnect(new UnboundedRetryPolicy())
            .Build();

        _connection.On<SyncOperation>("ReceiveDiff", op =>
        {
            _logger.LogDebug("[MP-CLI] ReceiveDiff: op {OperationId} v{ServerVersion} {Kind} {EntityType} {EntityId} from {Origin}, payload {PayloadLength} chars; dispatching to pipeline.",
                op.OperationId, op.ServerVersion, op.Kind, op.EntityType, op.EntityId, op.OriginClientId, op.Payload?.Length ?? 0);
            // With no subscriber the operation is dropped. Nothing buffers it, so a subscriber
            // attached later relies on the tail fetch to see it.
            OperationReceived?.Invoke(op);
        });
        _connection.On<string>("ReceivePresence", json =>
        {
            _logger.LogInformation("[MP-CLI] ReceivePresence for project {ProjectId}: {Length} chars.", _projectId, json.Length);
            PresenceReceived?.Invoke(json);
        });
        _connection.On<string>("ReceiveInvitation", json =>
        {
            _logger.LogInformation("[MP-CLI] ReceiveInvitation: {Length} chars.", json.Length);
            InvitationReceived?.Invoke(json);
        });
        _connection.On<string>("InvitationRemoved", id =>
        {
            _logger.LogInformation("[MP-CLI] InvitationRemoved: {InvitationId}.", id);
            InvitationRemoved?.Invoke(id);
        });
        // The server's snapshot of a project changed -- the host should re-download the baseline.
        _connection.On<string>("SnapshotUpdated", id =>
        {
            _logger.LogInformation("[MP-CLI] SnapshotUpdated pushed for project {ProjectId}; host should re-download baseline.", id);
            SnapshotUpdated?.Invoke(id);
        });
        // This user's sharing for a project changed (typically: revoked) -- tear the session down if it's the open one.
        _connection.On<string>("SharingChanged", id =>
        {
            _logger.LogInformation("[MP-CLI] SharingChanged pushed for project {ProjectId}.", id);
            SharingChanged?.Invoke(id);
        });
        // A member's edit lock changed (acquired/released) -- the host updates its read-only enforcement and badges.
        _connection.On<string>("LockChanged", json =>
        {
            // A malformed payload makes Deserialize throw inside the handler. A JSON null yields
            // null and is skipped without raising LockChanged.
            var change = JsonSerializer.Deserialize<LockChange>(json, LockJsonOptions);
            if (change is not null)
            {
                _logger.LogInformation("[MP-CLI] LockChanged received: {Kind} {EntityType} {EntityId} in {ProjectId} (holder {Holder}).",
                    change.Kind, change.Lock?.EntityType, change.Lock?.EntityId, change.Lock?.ProjectId, change.Lock?.UserName ?? "<none>");
                LockChanged?.Invoke(change);
            }
        });

        _connection.Reconnecting += ex =>
        {
            _logger.LogWarning(ex, "[MP-CLI] Connection reconnecting for project {ProjectId} (state -> Reconnecting).", _projectId);
            SetState(ConnectionState.Reconnecting);
            return Task.CompletedTask;
        };
        _connection.Reconnected += connectionId =>
        {
            // SignalR group membership is per-connection and a reconnect is a NEW connection, so re-join the project
            // group and re-register the user/presence (the server removes this connection on disconnect).
            _logger.LogInformation("[MP-CLI] Reconnected for project {ProjectId} (new connection {ConnectionId}); rejoining + catching up missed diffs.",
                _projectId, connectionId);
            // RejoinAndCatchUpAsync catches its own failures, so this task reports failure through
            // the state rather than faulting.
            return RejoinAndCatchUpAsync();
        };
        _connection.Closed += ex =>
        {
            if (ex is null)
            {
                _logger.LogInformation("[MP-CLI] Connection closed for project {ProjectId} (state -> Lost).", _projectId);
            }
            else
            {
                _logger.LogWarning(ex, "[MP-CLI] Connection closed with error for project {ProjectId} (state -> Lost).", _projectId);
            }
            // An explicit stop also ends up here. DisconnectAsync sets Offline after StopAsync
            // returns, so Offline replaces the Lost reported here.
            SetState(ConnectionState.Lost);
            return Task.CompletedTask;
        };
    }

    /// <inheritdoc />
    public ConnectionState State => _state;

    /// <inheritdoc />
    public event Action<SyncOperation>? OperationReceived;

    /// <inheritdoc />
    public event Action<ConnectionState>? StateChanged;

    /// <inheritdoc />
    public event Action<string>? PresenceReceived;

    /// <inheritdoc />
    public event Action<string>? InvitationReceived;

    /// <inheritdoc />
    public event Action<string>? InvitationRemoved;

    /// <inheritdoc />
    public event Action<string>? SnapshotUpdated;

    /// <inheritdoc />
    public event Action<string>? SharingChanged;

    /// <inheritdoc />
    public event Action<LockChange>? LockChanged;

    /// <inheritdoc />
    public async Task NotifySnapshotUpdatedAsync(CancellationToken cancellationToken = default)
    {
        _logger.LogInformation("[MP-CLI] NotifySnapshotUpdated sending for project {ProjectId}.", _projectId);
        // Sends whatever _projectId holds, which is the empty string before any ConnectAsync.
        await _connection.InvokeAsync("NotifySnapshotUpdated", _projectId, cancellationToken).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task<LockResult> AcquireLockAsync(string entityType, string entityId, string userId, string userName, CancellationToken cancellationToken = default)
    {
        _logger.LogDebug("[MP-CLI] AcquireLock sending: {EntityType} {EntityId} in {ProjectId} as {UserName} ({UserId}).", entityType, entityId, _projectId, userName, userId);
        var result = await _connection.InvokeAsync<LockResult>("AcquireLock", _projectId, entityType, entityId, userId, userName, cancellationToken).ConfigureAwait(false);
        _logger.LogDebug("[MP-CLI] AcquireLock result: {EntityType} {EntityId} in {ProjectId} -> {Outcome} (current holder {Holder}).", entityType, entityId, _projectId, result.Acquired ? "ACQUIRED" : "DENIED", result.Holder?.UserName ?? "<none>");
        return result;
    }

    /// <inheritdoc />
    public async Task ReleaseLockAsync(string entityType, string entityId, CancellationToken cancellationToken = default)
    {
        _logger.LogInformation("[MP-CLI] ReleaseLock sending: {EntityType} {EntityId} in {ProjectId}.", entityType, entityId, _projectId);
        await _connection.InvokeAsync("ReleaseLock", _projectId, entityType, entityId, cancellationToken).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task AnnouncePresenceAsync(string userJson, CancellationToken cancellationToken = default)
    {
        // Cached before the invoke, so a reconnect re-announces it even if this send fails.
        _lastUserJson = userJson;
        _logger.LogInformation("[MP-CLI] AnnouncePresence sending for project {ProjectId} ({Length} chars).", _projectId, userJson?.Length ?? 0);
        await _connection.InvokeAsync("AnnouncePresence", _projectId, userJson, cancellationToken).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task RegisterUserAsync(string email, CancellationToken cancellationToken = default)
    {
        // Cached before the invoke for the same reason: RejoinAsync re-registers this email after
        // a reconnect.
        _lastEmail = email;
        _logger.LogInformation("[MP-CLI] RegisterUser sending for {Email}.", email);
        await _connection.InvokeAsync("RegisterUser", email, cancellationToken).ConfigureAwait(false);
    }

    /// <inheritdoc />
    public async Task ConnectAsync(string projectId, CancellationToken cancellationToken = default)
    {
        // Set before starting, so the hub handlers, logs and a later rejoin see this project even
        // if the connect fails.
        _projectId = projectId ?? throw new ArgumentNullException(nameof(projectId));
        _logger.LogInformation("[MP-CLI] ConnectAsync: starting SignalR connection + JoinProject {ProjectId}.", projectId);
        SetState(ConnectionState.Syncing);
        var started = false;
        try
        {
            await _connection.StartAsync(cancellationToken).ConfigureAwait(false);
            // Started from here on: if any later step throws, the connection is torn back down in the catch below.
            started = true;
            try
            {
                // Only this exact hub message becomes ProjectAccessDeniedException. Any other
                // HubException propagates unchanged.
                await _connection.InvokeAsync("JoinProject", projectId, cancellationToken).ConfigureAwait(false);
            }
            catch (HubException ex) when (ex.Message.Contains("Not authorized to join this project.", StringComparison.Ordinal))
            {
                // The hub rejected the caller as not allowed to join this project.
                throw new ProjectAccessDeniedException(projectId, ex);
            }
            // A tail failure fails the whole connect, so a session never reports Synced with
            // missed diffs that were not fetched.
            await FetchTailOrThrowAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "[MP-CLI] ConnectAsync FAILED for project {ProjectId} (state -> Lost).", projectId);
            // If StartAsync itself threw there is nothing to stop, so the stop is skipped.
            if (started)
            {
                await StopFailedSessionAsync().ConfigureAwait(false);
            }
            SetState(ConnectionState.Lost);
            throw;
        }
        _logger.LogInformation("[MP-CLI] ConnectAsync OK: connected + joined project {ProjectId} (connection {ConnectionId}, state -> Synced).",
            projectId, _connection.ConnectionId);
        // The send-failure latch is cleared only after start, join and catch-up have all
        // succeeded.
        _sendFailed = false;
        SetState(ConnectionState.Synced);
    }

    /// <inheritdoc />
    public async Task ConnectForUserChannelAsync(string email, CancellationToken cancellationToken = default)
    {
        _lastEmail = email;
        _logger.LogInformation("[MP-CLI] ConnectForUserChannel: starting lightweight invitation-only connection for {Email}.", email);
        // Brings up the same SignalR connection but skips JoinProject so no project group / presence announcement /
        // diff fetch happens. Only RegisterUser is sent so ReceiveInvitation reaches this connection. Auto-reconnect
        // is already wired in the ctor; the connection state is left unchanged here.
        await _connection.StartAsync(cancellationToken).ConfigureAwait(false);
        await _connection.InvokeAsync("RegisterUser", email, cancellationToken).ConfigureAwait(false);
        _logger.LogInformation("[MP-CLI] ConnectForUserChannel OK: invitation channel registered for {Email} (connection {ConnectionId}).",
            email, _connection.ConnectionId);
    }

    /// <inheritdoc />
    public async Task SubmitAsync(SyncOperation operation, CancellationToken cancellationToken = default)
    {
        if (operation is null)
        {
            throw new ArgumentNullException(nameof(operation));
        }

        // This overwrites any project id the caller set, and it mutates the caller's object.
        operation.ProjectId = _projectId;
        // Unless a previous send failed, report Syncing while the send is in flight and Synced once it succeeds.
        // After a failed send the state stays Lost until a successful (re)connect clears the latch.
        if (!_sendFailed)
        {
            SetState(ConnectionState.Syncing);
        }
        _logger.LogDebug("[MP-CLI] SubmitDiff sending: op {OperationId} {Kind} {EntityType} {EntityId} in {ProjectId}, payload {PayloadLength} chars.",
            operation.OperationId, operation.Kind, operation.EntityType, operation.EntityId, operation.ProjectId, operation.Payload?.Length ?? 0);
        try
        {
            await _connection.InvokeAsync("SubmitDiff", operation, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            // Send failed: latch the failure, report Lost, then rethrow so the caller reports it.
            _logger.LogDebug(ex, "[MP-CLI] SubmitDiff FAILED: op {OperationId} {EntityType} {EntityId} in {ProjectId} (state -> Lost).",
                operation.OperationId, operation.EntityType, operation.EntityId, operation.ProjectId);
            _sendFailed = true;
            SetState(ConnectionState.Lost);
            throw;
        }
        _logger.LogDebug("[MP-CLI] SubmitDiff sent OK: op {OperationId} {EntityType} {EntityId} in {ProjectId} (server will assign version + broadcast).",
            operation.OperationId, operation.EntityType, operation.EntityId, operation.ProjectId);
        // Checked again because another send may have latched a failure while this one was in
        // flight. In that case the state stays Lost.
        if (!_sendFailed)
        {
            SetState(ConnectionState.Synced);
        }
    }

    /// <inheritdoc />
    public async Task DisconnectAsync(CancellationToken cancellationToken = default)
    {
        _logger.LogInformation("[MP-CLI] DisconnectAsync: stopping connection for project {ProjectId} (state -> Offline).", _projectId);
        await _connection.StopAsync(cancellationToken).ConfigureAwait(false);
        SetState(ConnectionState.Offline);
    }

    /// <inheritdoc />
    public async ValueTask DisposeAsync()
    {
        _logger.LogInformation("[MP-CLI] Disposing transport for project {ProjectId}: closing HttpClient + SignalR connection.", _projectId);
        // The HTTP client is disposed before the hub connection. A tail fetch still running at
        // this point would fail.
        _http.Dispose();
        await _connection.DisposeAsync().ConfigureAwait(false);
    }

    // Attaches the current bearer token (if a provider was supplied) to the diff-tail HTTP client.
    // SignalR's WithUrl handles the hub connection's attachment, including on every automatic reconnect (the provider is
    // re-invoked then); this makes the HTTP catch-up call carry it too. No-op when no provider was supplied.
    private async Task EnsureHttpAuthAsync()
    {
        if (_accessTokenProvider is null)
            return;
        // The provider is asked on every fetch, so a refreshed token is picked up rather than a
        // stale one reused.
        var token = await _accessTokenProvider().ConfigureAwait(false);
        BearerToken.Set(_http, token);
    }

    // Re-establishes the hub-side identity and the catch-up data after an automatic reconnect. A reconnect is a
    // NEW SignalR connection, so the server lost the per-connection group memberships / email mapping that JoinProject,
    // RegisterUser and AnnouncePresence established -- re-send them, then FetchTail against the new connection. The StateChanged
    // / PresenceReceived / InvitationReceived subscribers are instance-level and so survive the reconnect unchanged.
    internal async Task RejoinAndCatchUpAsync()
    {
        // Usually a no-op, because the Reconnecting handler already set this state and SetState
        // ignores repeats.
        SetState(ConnectionState.Reconnecting);
        try
        {
            await RejoinAsync().ConfigureAwait(false);
            // The reconnect handler has no caller token, so the fetch cannot be cancelled from
            // outside.
            if (!string.IsNullOrEmpty(_projectId))
            {
                await FetchTailOrThrowAsync(CancellationToken.None).ConfigureAwait(false);
            }
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[MP-CLI] Rejoin or catch-up FAILED after reconnect for project {ProjectId} (state -> Lost).", _projectId);
            // Only a project session is stopped. When only the user channel is open, the
            // connection is left running even though the rejoin failed.
            if (!string.IsNullOrEmpty(_projectId))
            {
                await StopFailedSessionAsync().ConfigureAwait(false);
            }
            SetState(ConnectionState.Lost);
            // The failure is swallowed so the Reconnected handler never throws back into SignalR.
            // Lost is how it gets reported.
            return;
        }
        // Rejoined and caught up: drop the send-failure latch and report Synced.
        _sendFailed = false;
        SetState(ConnectionState.Synced);
    }

    private async Task RejoinAsync()
    {
        // JoinProject comes first, so the new connection is in the project group before presence
        // is announced to it.
        if (!string.IsNullOrEmpty(_projectId))
        {
            await _connection.InvokeAsync("JoinProject", _projectId).ConfigureAwait(false);
        }
        if (_lastEmail is not null)
        {
            await _connection.InvokeAsync("RegisterUser", _lastEmail).ConfigureAwait(false);
        }
        if (_lastUserJson is not null)
        {
            // Uses _projectId even when it is empty, which can happen if presence was announced
            // without joining a project.
            await _connection.InvokeAsync("AnnouncePresence", _projectId, _lastUserJson).ConfigureAwait(false);
        }
        _logger.LogInformation("[MP-CLI] Rejoin OK after reconnect: re-joined project {ProjectId}, re-registered channel {HasEmail}, re-announced presence {HasPresence}.",
            _projectId, _lastEmail is not null, _lastUserJson is not null);
    }

    // Stops a session that failed to connect/join/catch up. Swallows its own errors (it's best-effort and already
    // running on a failure path).
    private async Task StopFailedSessionAsync()
    {
        try
        {
            await _connection.StopAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "[MP-CLI] Stopping the failed connection for project {ProjectId} threw.", _projectId);
        }
    }

    /// <inheritdoc />
    /// <remarks>
    /// A failure is logged, at a level chosen by the series of consecutive failures for this project, and not
    /// rethrown; a successful fetch resets that series.
    /// </remarks>
    public async Task FetchTailAsync()
    {
        try
        {
            await FetchTailOrThrowAsync(CancellationToken.None).ConfigureAwait(false);
            // The series is reset only after a fetch completes without throwing.
            _tailFetchFailures.Reset();
        }
        catch (Exception ex)
        {
            // Failed returns the level for this failure in the project's run of consecutive
            // failures.
            _logger.Log(_tailFetchFailures.Failed(_projectId), ex,
                "[MP-CLI] Failed to fetch diff tail for project {ProjectId}.", _projectId);
        }
    }

    private async Task FetchTailOrThrowAsync(CancellationToken cancellationToken)
    {
        // Without a tracker there is no version to start from, so connect and rejoin succeed with
        // no catch-up at all.
        if (_versions is null)
        {
            return;
        }
        await EnsureHttpAuthAsync().ConfigureAwait(false);
        // The server is asked for diffs above this version. For example, with 41 applied the route
        // ends in "?from=41".
        var from = _versions.LastAppliedVersion;
        var route = ServerAddress.Route("/api/projects/{0}/diffs?from={1}", _projectId, from);
        _logger.LogInformation("[MP-CLI] FetchTail: requesting diffs for project {ProjectId} above applied version {From}.",
            _projectId, from);
        // A non-success status throws HttpRequestException. A body of JSON null yields null and is
        // handled below.
        var operations = await _http.GetFromJsonAsync<List<SyncOperation>>(route, cancellationToken).ConfigureAwait(false);
        if (operations is null)
        {
            _logger.LogInformation("[MP-CLI] FetchTail: no diff tail returned for project {ProjectId} (above version {From}).", _projectId, from);
            return;
        }
        _logger.LogInformation("[MP-CLI] FetchTail: replaying {Count} missed op(s) for project {ProjectId} (above version {From}).",
            operations.Count, _projectId, from);
        // Replayed in ascending ServerVersion order. OrderBy is stable, so operations with equal
        // versions keep the server's order. Operations already delivered live by ReceiveDiff may
        // be raised again here.
        foreach (var op in operations.OrderBy(o => o.ServerVersion))
        {
            OperationReceived?.Invoke(op);
        }
    }

    private void SetState(ConnectionState state)
    {
        // Repeated transitions to the same state raise no event, so subscribers see only real
        // changes.
        if (_state == state)
        {
            return;
        }
        _logger.LogDebug("[MP-CLI] Connection state {From} -> {To} for project {ProjectId}.", _state, state, _projectId);
        _state = state;
        StateChanged?.Invoke(state);
    }

}
