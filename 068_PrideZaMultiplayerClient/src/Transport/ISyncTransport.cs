using PrideZa.Multiplayer.Client.Enums;
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Client.Transport;

/// <summary>
/// The transport abstraction the client uses to talk to the sync server. Implementations own the actual
/// connection (<see cref="SignalRSyncTransport"/> against a real server, <see cref="StubSyncTransport"/> in memory).
/// </summary>
public interface ISyncTransport : IAsyncDisposable
{
    /// <summary>Client transport state visible to the addin shell.</summary>
    ConnectionState State { get; }

    /// <summary>Raised with each operation the server broadcasts, in arrival order.</summary>
    event Action<SyncOperation>? OperationReceived;

    /// <summary>
    /// Raised when the client transport state changes.
    /// </summary>
    event Action<ConnectionState>? StateChanged;

    /// <summary>
    /// Raised for each server presence broadcast (the server tells the other opened clients
    /// which user joined); the string carries the joining user as JSON.
    /// </summary>
    event Action<string>? PresenceReceived;

    /// <summary>
    /// Raised with the project id when another session sends an invitation for this project
    /// (super-thin client: every session must open the shared model on invitation).
    /// </summary>
    event Action<string>? InvitationReceived;

    /// <summary>
    /// Raised with the project id when another session withdraws an offered invitation: the
    /// inviting user cancels their own still-pending invitation while the invitee's session is
    /// connected. A currently mounted session may keep the model; waiting invitations close their
    /// pointer.
    /// </summary>
    event Action<string>? InvitationRemoved;

    /// <summary>
    /// Raised with the project id when a session announces that it uploaded a new snapshot for the
    /// project, so the other connected sessions redownload it.
    /// </summary>
    event Action<string>? SnapshotUpdated;

    /// <summary>
    /// Raised with the project id when another session changed the sharing list of the project, so the
    /// other connected sessions update it without re-downloading the whole definition.
    /// </summary>
    event Action<string>? SharingChanged;

    /// <summary>
    /// Raised for each entity lock acquired or released by any connected client.
    /// The change carries the holder, or none once the lock is free.
    /// </summary>
    event Action<LockChange>? LockChanged;

    /// <summary>
    /// Opens the connection for a project's sync channel.
    /// </summary>
    Task ConnectAsync(string projectId, CancellationToken cancellationToken = default);

    /// <summary>Announces the local user to the project sync channel after the model is opened.</summary>
    /// <param name="userJson">Local user as JSON (<c>{"id":"user-1","name":"User"}</c>).</param>
    Task AnnouncePresenceAsync(string userJson, CancellationToken cancellationToken = default);

    /// <summary>
    /// Registers the user's e-mail with the server, so a direct invitation by e-mail can be bound
    /// to this connection.
    /// </summary>
    /// <param name="email">User's e-mail; the server decides whether it is a legal e-mail.</param>
    Task RegisterUserAsync(string email, CancellationToken cancellationToken = default);

    /// <summary>Sends a local operation toward the server; its <c>ServerVersion</c> is zero.</summary>
    Task SubmitAsync(SyncOperation operation, CancellationToken cancellationToken = default);

    /// <summary>
    /// Announces that a snapshot of the project was uploaded, so the other sessions
    /// redownload it and open newly added models.
    /// </summary>
    Task NotifySnapshotUpdatedAsync(CancellationToken cancellationToken = default);

    /// <summary>Acquires the exclusive edit lock of an entity.</summary>
    Task<LockResult> AcquireLockAsync(
        string entityType,
        string entityId,
        string userId,
        string userName,
        CancellationToken cancellationToken = default);

    /// <summary>Releases the exclusive edit lock of an entity held by this client.</summary>
    Task ReleaseLockAsync(string entityType, string entityId, CancellationToken cancellationToken = default);

    /// <summary>Closes the connection; pending operations stay where they are.</summary>
    Task DisconnectAsync(CancellationToken cancellationToken = default);
}
