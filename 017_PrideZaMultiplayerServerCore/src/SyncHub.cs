using System.Text.Json;

using PrideZa.Multiplayer.Contracts;

using PrideZa.Multiplayer.Server.Core.Auth;
using PrideZa.Multiplayer.Server.Core.Sharing;
using PrideZa.Multiplayer.Server.Core.Storage;

using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Logging;

namespace PrideZa.Multiplayer.Server.Core;

/// <summary>The real-time sync endpoint.</summary>
public sealed class SyncHub : Hub
{
	private readonly IProjectStore _store;
	private readonly ISharingStore _sharing;
	private readonly PresenceRegistry _presence;
	private readonly LockRegistry _locks;
	private readonly MultiplayerAuthOptions _auth;
	private readonly ILicenseDirectoryClient _directory;
	private readonly ILogger<SyncHub> _logger;

	/// <summary>
	/// The caller's <em>stable</em> identity: the JWT <c>sub</c> claim from the bearer
	/// token, or <c>null</c> when the connection is unauthenticated / the claim is absent.
	/// While authentication is disabled, the client-supplied value stands in.
	/// The e-mail lives elsewhere; see <see cref="CallerIdentity.Email"/>.
	/// </summary>
	private string? TrustedUserId(string? clientSupplied) =>
		_auth.Mode == MultiplayerAuthMode.Disabled ? clientSupplied : CallerIdentity.Id(Context.User);
	/// <summary>
	/// The caller's verified e-mail - what permissions key on. May differ in display name
	/// per client; identity comes from the token, never the client.
	/// </summary>
	private string? TrustedUserEmail() => CallerIdentity.Email(Context.User);

	/// <summary>
	/// While authentication is disabled, every connection counts as authenticated. Otherwise a
	/// missing user or identity counts as not authenticated.
	/// </summary>
	private bool IsAuthenticated => _auth.Mode == MultiplayerAuthMode.Disabled || Context.User?.Identity?.IsAuthenticated == true;
	/// <summary>
	/// Write authority for a project: edit rights through the caller's e-mail or its stable
	/// id, or - only while authentication is disabled - an open project with no share list.
	/// </summary>
	private bool MayWrite(string projectId, string? userId, string? email) =>
		_sharing.CanEdit(projectId, userId, email)
		|| (_auth.Mode == MultiplayerAuthMode.Disabled && _sharing.GetSharing(projectId).Access.Count == 0);
	/// <summary>Join authority: the caller may access the project, or its e-mail has company access to it.</summary>
	private bool MayJoin(string projectId)
	{
		// Passing null means no client value is accepted. With authentication disabled the id is
		// therefore null and this check always refuses, which is why every caller tests the mode
		// first.
		string? userId = TrustedUserId(null);
		string? email = TrustedUserEmail();
		// A token without "sub" is refused even when its e-mail alone would grant access.
		return userId is not null
			&& (_sharing.CanAccess(projectId, userId, email)
				|| (email is not null && _sharing.CanAccessCompany(projectId, email)));
	}
	public SyncHub(IProjectStore store, ISharingStore sharing, PresenceRegistry presence, LockRegistry locks, MultiplayerAuthOptions auth, ILicenseDirectoryClient directory, ILogger<SyncHub> logger)
	{
		_store = store;
		_sharing = sharing;
		_presence = presence;
		_locks = locks;
		_auth = auth;
		_directory = directory;
		_logger = logger;
	}

	/// <summary>Client joins one project's group; only project members may join.</summary>
	public async Task JoinProject(string projectId)
	{
		// Auth disabled (dev/test): permissive, the client name is trusted as-is.
		// Release: only the project's members (or its company) may join.
		if (_auth.Mode != MultiplayerAuthMode.Disabled && !MayJoin(projectId))
		{
			_logger.LogWarning(
				"[MP-SRV] Rejected JoinProject {ProjectId}: {User} (email {Email}) is not a member and has no company access.",
				projectId, TrustedUserId(null) ?? "<unauthenticated>", TrustedUserEmail() ?? "<null>");
			throw new HubException("Not authorized to join this project.");
		}
		// The connection joins the group before the locks are sampled. A lock change made after
		// the sample is then still delivered to this connection by the group broadcast, at worst
		// twice.
		await Groups.AddToGroupAsync(Context.ConnectionId, projectId).ConfigureAwait(false);
		IReadOnlyList<EntityLock> alreadyHeld = _locks.GetLocks(projectId);
		_logger.LogInformation(
			"[MP-SRV] JoinProject OK: connection {ConnectionId} joined project {ProjectId} (user {User}, email {Email}); sending {LockCount} held lock(s).",
			Context.ConnectionId, projectId, TrustedUserId(null) ?? "<auth-off>", TrustedUserEmail() ?? "<null>", alreadyHeld.Count);
		foreach (EntityLock held in alreadyHeld)
		{
			await SendLockChange(Clients.Caller, LockChangeKind.Acquired, held).ConfigureAwait(false);
		}
		// Each lock is sampled and sent in turn with awaits in between, so a release or a
		// replacement can land while it is on the wire. Re-read the registry after every
		// send and reconcile the snapshot against it - the one that just arrived last must
		// always be the truth, otherwise a joiner keeps (or later loses) the wrong lock.
		// Only entities from the first sample are reconciled, matched ordinally on type and id. A
		// lock first taken after that sample reaches the joiner through the group broadcast
		// instead.
		foreach (EntityLock sent in alreadyHeld)
		{
			EntityLock? shown = sent;
			while (true)
			{
				IReadOnlyList<EntityLock> afterSend = _locks.GetLocks(projectId);
				EntityLock? current = afterSend.FirstOrDefault(l =>
					string.Equals(l.EntityType, sent.EntityType, StringComparison.Ordinal)
					&& string.Equals(l.EntityId, sent.EntityId, StringComparison.Ordinal));
				// The lock was released after it was sampled, so the Acquired just sent is withdrawn.
				if (current is null)
				{
					if (shown is null)
					{
						break;
					}
					await SendLockChange(Clients.Caller, LockChangeKind.Released, shown).ConfigureAwait(false);
				}
				else if (shown is null || !string.Equals(current.ConnectionId, shown.ConnectionId, StringComparison.Ordinal))
				{
					// A different connection now holds the entity, and resending its lock as Acquired
					// overwrites the stale holder on the joiner's side.
					await SendLockChange(Clients.Caller, LockChangeKind.Acquired, current).ConfigureAwait(false);
				}
				else
				{
					break;
				}
				shown = current;
			}
		}
	}

	/// <summary>
	/// Identifies a connection that is not presence: the invitation/notification channel.
	/// Registers the connection under the caller's personal group so the hub can push a
	/// license event to exactly the people who may hold access to a license.
	/// </summary>
	public async Task RegisterUser(string email)
	{
		// The channel listens for the caller's OWN license events, so its key is the
		// caller's verified address: the token's e-mail claim in release mode, or -
		// in the development/test mode where authentication is disabled and every
		// connection is anonymous - the address the client reported itself under.
		string? address = await CallerIdentity.InvitationAddressAsync(_auth.Mode, email, Context.User, Context.GetHttpContext(), _directory, Context.ConnectionAborted).ConfigureAwait(false);
		// No address means the call returns without error. The client is not told that its channel
		// was not registered.
		if (address is null)
		{
			_logger.LogWarning(
				"[MP-SRV] RegisterUser: connection {ConnectionId} (user {User}) has no known address; no invitation channel.",
				Context.ConnectionId, TrustedUserId(null) ?? "<unknown>");
			return;
		}
		// The group name is derived from the address. Pushes addressed through
		// MultiplayerProtocol.UserGroup with the same address reach this connection.
		await Groups.AddToGroupAsync(Context.ConnectionId, MultiplayerProtocol.UserGroup(address)).ConfigureAwait(false);
		_logger.LogInformation("[MP-SRV] RegisterUser: connection {ConnectionId} registered personal invitation channel for {Email}.", Context.ConnectionId, address);
	}

	/// <summary>
	/// Enters presence: resolves the caller as a social peer and broadcasts the room. While
	/// authentication is enabled the caller's e-mail and identifier come from the verified
	/// token - a person may appear under a display name of their own choosing, but it
	/// cannot claim someone else's identity to read the room's permissions.
	/// </summary>
	public async Task AnnouncePresence(string projectId, string userJson)
	{
		// A JSON literal null becomes an empty entry. Malformed JSON makes the deserializer throw,
		// and the invocation fails.
		ShareUser user = JsonSerializer.Deserialize<ShareUser>(userJson, JsonOptions) ?? new ShareUser();
		if (_auth.Mode != MultiplayerAuthMode.Disabled)
		{
			if (!MayJoin(projectId))
			{
				_logger.LogWarning(
					"[MP-SRV] Rejected AnnouncePresence in {ProjectId}: {User} (connection {ConnectionId}) may not join it.",
					projectId, TrustedUserId(null) ?? "<unauthenticated>", Context.ConnectionId);
				// Unlike JoinProject, a refused announcement returns silently instead of throwing.
				return;
			}
			string? resolvedEmail = await CallerIdentity.ResolveEmailAsync(
				Context.User, CallerIdentity.BearerToken(Context.GetHttpContext()), _directory, Context.ConnectionAborted).ConfigureAwait(false);
			// When neither the token nor the directory yields an e-mail, the entry's e-mail
			// becomes empty and the client-claimed address is discarded.
			user = CallerIdentity.AsCaller(user, Context.User, resolvedEmail ?? string.Empty);
		}
		IReadOnlyList<ShareUser> users = _presence.Join(projectId, Context.ConnectionId, user);
		// A connection can drop while its presence is being announced: the teardown ran on
		// the hub thread before this continuation, found nothing to detach (the old empty-id
		// entry), and never broadcast - leaving the room listing a person who is gone.
		if (Context.ConnectionAborted.IsCancellationRequested)
		{
			// The result of Leave is ignored and nothing is broadcast, because the room never
			// received this entry.
			_presence.Leave(Context.ConnectionId);
			_logger.LogInformation(
				"[MP-SRV] AnnouncePresence dropped: connection {ConnectionId} closed while announcing itself in {ProjectId}.",
				Context.ConnectionId, projectId);
			return;
		}
		// The guard avoids building the joined user list when Information logging is off.
		if (_logger.IsEnabled(LogLevel.Information))
		{
			_logger.LogInformation(
				"[MP-SRV] AnnouncePresence: {Email} (id {UserId}, connection {ConnectionId}) joined presence of {ProjectId}; room now has {Count} user(s): [{Users}].",
				user.Email, user.Id, Context.ConnectionId, projectId, users.Count, string.Join(", ", users.Select(u => $"{u.Email}({u.Id})")));
		}
		await BroadcastPresence(projectId, users).ConfigureAwait(false);
	}

	/// <summary>
	/// Fires after a successful <em>operator</em> snapshot re-publish: every other
	/// client of the project only sees ordinary topology/geometry diffs, so without this signal
	/// none of them would ever know their local cache is now stale relative to the server.
	/// This does NOT carry the snapshot payload itself - clients pull it from the normal
	/// fetch-baseline path; it is purely a "go re-download" trigger.
	/// </summary>
	public async Task NotifySnapshotUpdated(string projectId)
	{
		// Only someone who may join the project's room may signal its members.
		if (_auth.Mode != MultiplayerAuthMode.Disabled && !MayJoin(projectId))
		{
			_logger.LogWarning(
				"[MP-SRV] Rejected NotifySnapshotUpdated for {ProjectId}: {User} (connection {ConnectionId}) may not join it.",
				projectId, TrustedUserId(null) ?? "<unauthenticated>", Context.ConnectionId);
			return;
		}
		_logger.LogInformation(
			"[MP-SRV] NotifySnapshotUpdated: project {ProjectId} re-published by connection {ConnectionId}; notifying peers to re-download baseline.",
			projectId, Context.ConnectionId);
		// OthersInGroup leaves out the sender, which already holds the re-published snapshot. Only
		// connections that joined the project group are signalled.
		await Clients.OthersInGroup(projectId)
			.SendAsync("SnapshotUpdated", projectId)
			.ConfigureAwait(false);
	}

	/// <summary>
	/// Acquires an entity lock for this connection, or refreshes it as a heartbeat when the
	/// connection already holds it. The caller needs write access to the project.
	/// </summary>
	public async Task<LockResult> AcquireLock(string projectId, string entityType, string entityId, string clientUserId, string clientUserName)
	{
		_logger.LogDebug(
			"[MP-SRV] AcquireLock received: {EntityType} {EntityId} in {ProjectId} by {ClientUser} (connection {ConnectionId}).",
			entityType, entityId, projectId, clientUserId, Context.ConnectionId);
		// This check only matters when authentication is enabled, because the disabled mode makes
		// IsAuthenticated true.
		if (!IsAuthenticated)
		{
			_logger.LogWarning(
				"[MP-SRV] Rejected AcquireLock on {EntityType} {EntityId} in {ProjectId}: unauthenticated caller (connection {ConnectionId}).",
				entityType, entityId, projectId, Context.ConnectionId);
			return new LockResult { Acquired = false };
		}
		// While authentication is disabled, the client-supplied id becomes the lock owner.
		string? userId = TrustedUserId(clientUserId);
		string? userEmail = TrustedUserEmail();
		if (userId is null || !MayWrite(projectId, userId, userEmail))
		{
			_logger.LogWarning(
				"[MP-SRV] Rejected AcquireLock on {EntityType} {EntityId} in {ProjectId}: {User} has no write access.",
				entityType, entityId, projectId, userId ?? "<unknown>");
			return new LockResult { Acquired = false };
		}
		// The holder's name: the verified e-mail first, then the client's chosen name, then the id.
		string holderName = !string.IsNullOrEmpty(userEmail) ? userEmail : (string.IsNullOrEmpty(clientUserName) ? userId : clientUserName);
		// "created" is true only for a new lock. A heartbeat returns Acquired with created false,
		// so a refresh never broadcasts again.
		LockResult result = _locks.TryAcquire(projectId, entityType, entityId, userId, holderName, Context.ConnectionId, out bool created);
		if (created)
		{
			_logger.LogInformation(
				"[MP-SRV] AcquireLock GRANTED: {EntityType} {EntityId} in {ProjectId} now held by {Holder} (connection {ConnectionId}); broadcasting Acquired.",
				entityType, entityId, projectId, holderName, Context.ConnectionId);
			await BroadcastLockChange(projectId, LockChangeKind.Acquired, result.Holder).ConfigureAwait(false);
		}
		else if (result.Acquired)
		{
			_logger.LogDebug(
				"[MP-SRV] AcquireLock heartbeat: {EntityType} {EntityId} in {ProjectId} kept by holder {Holder} (connection {ConnectionId}).",
				entityType, entityId, projectId, holderName, Context.ConnectionId);
		}
		else
		{
			// On denial, result.Holder is the other connection's lock, which may be null.
			_logger.LogInformation(
				"[MP-SRV] AcquireLock DENIED: {EntityType} {EntityId} in {ProjectId} already held by {Holder} (last heartbeat {LastHeartbeat}); requester {Requester}.",
				entityType, entityId, projectId, result.Holder?.UserName ?? "<unknown>", result.Holder?.LastRefreshedAt.ToString("O") ?? "<unknown>", holderName);
		}
		return result;
	}

	/// <summary>Releases a lock held by this connection. No-op if not held by this connection.</summary>
	public async Task ReleaseLock(string projectId, string entityType, string entityId)
	{
		// Release is keyed on the connection id, so a second connection of the same user cannot
		// release the lock.
		EntityLock? released = _locks.Release(projectId, entityType, entityId, Context.ConnectionId);
		if (released is not null)
		{
			_logger.LogInformation(
				"[MP-SRV] ReleaseLock: {EntityType} {EntityId} in {ProjectId} released by {Holder} (connection {ConnectionId}); broadcasting Released.",
				entityType, entityId, projectId, released.UserName, Context.ConnectionId);
			await BroadcastLockChange(projectId, LockChangeKind.Released, released).ConfigureAwait(false);
		}
		else
		{
			_logger.LogInformation(
				"[MP-SRV] ReleaseLock no-op: {EntityType} {EntityId} in {ProjectId} was not held by connection {ConnectionId}.",
				entityType, entityId, projectId, Context.ConnectionId);
		}
	}

	/// <summary>
	/// Group delivery includes the caller, so the holder also receives its own change.
	/// </summary>
	private Task BroadcastLockChange(string projectId, LockChangeKind kind, EntityLock theLock) =>
		SendLockChange(Clients.Group(projectId), kind, theLock);

	/// <summary>The one serializer for the lock-changed event, shared with the snapshot catch-up.</summary>
	private static Task SendLockChange(IClientProxy target, LockChangeKind kind, EntityLock theLock) =>
		target.SendAsync("LockChanged",
			JsonSerializer.Serialize(new LockChange { Kind = kind, Lock = theLock }, JsonOptions));

	/// <summary>
	/// Receives one local geometry/topology operation, stamps it with a server version,
	/// and fans it out to the project group (including the originator, as the authoritative echo).
	/// </summary>
	public async Task SubmitDiff(SyncOperation operation)
	{
		// A server log of every received op.
		_logger.LogDebug(
			"[MP-SRV] SubmitDiff received: op {OperationId} {Kind} {EntityType} {EntityId} in {ProjectId} from {Origin} (connection {ConnectionId}), payload {PayloadLength} chars.",
			operation.OperationId, operation.Kind, operation.EntityType, operation.EntityId, operation.ProjectId, operation.OriginClientId, Context.ConnectionId, operation.Payload?.Length ?? 0);
		// Topology and geometry edits need write access to the project.
		// The store is never written on rejection, the fan-out included.
		if (!IsAuthenticated)
		{
			_logger.LogWarning(
				"[MP-SRV] Rejected diff op {OperationId} in {ProjectId}: unauthenticated caller.",
				operation.OperationId, operation.ProjectId);
			return;
		}
		string? userId = TrustedUserId(operation.OriginClientId);
		// Both the write check and the later fan-out use the ProjectId carried inside the
		// operation.
		if (userId is null || !MayWrite(operation.ProjectId, userId, TrustedUserEmail()))
		{
			_logger.LogWarning(
				"[MP-SRV] Rejected diff op {OperationId} on {EntityType} {EntityId} in {ProjectId}: {Origin} has no write access (read-only / not a member).",
				operation.OperationId, operation.EntityType, operation.EntityId, operation.ProjectId, userId ?? "<unknown>");
			return;
		}
		// The version is stamped only after every check, so a rejected operation never consumes a
		// server version.
		SyncOperation stamped = _store.Append(operation);
		_logger.LogInformation(
			"[MP-SRV] SubmitDiff accepted: op {OperationId} stamped server version {ServerVersion} ({EntityType} {EntityId} in {ProjectId}); broadcasting to group.",
			stamped.OperationId, stamped.ServerVersion, stamped.EntityType, stamped.EntityId, stamped.ProjectId);
		// Fan out to the whole project group INCLUDING the originator (see this method's
		// summary) - the echo also refreshes a recovering originator's watermark.
		await Clients.Group(operation.ProjectId).SendAsync("ReceiveDiff", stamped).ConfigureAwait(false);
		_logger.LogDebug(
			"[MP-SRV] SubmitDiff broadcast done: op {OperationId} (v{ServerVersion}) fanned out to project {ProjectId} group.",
			stamped.OperationId, stamped.ServerVersion, stamped.ProjectId);
	}

	/// <inheritdoc />
	public override async Task OnConnectedAsync()
	{
		_logger.LogInformation("[MP-SRV] OnConnected: connection {ConnectionId} established (user {User}, email {Email}, authenticated {Authenticated}).", Context.ConnectionId, TrustedUserId(null) ?? "<auth-off>", TrustedUserEmail() ?? "<null>", IsAuthenticated);
		await base.OnConnectedAsync().ConfigureAwait(false);
	}

	/// <inheritdoc />
	public override async Task OnDisconnectedAsync(Exception? exception)
	{
		if (exception is null)
		{
			_logger.LogInformation("[MP-SRV] OnDisconnected: connection {ConnectionId} closed cleanly.", Context.ConnectionId);
		}
		else
		{
			_logger.LogWarning(exception, "[MP-SRV] OnDisconnected: connection {ConnectionId} dropped with error.", Context.ConnectionId);
		}
		// Auto-release locks held by this connection (e.g. client crash), so the lock
		// does not stay stuck forever.
		IReadOnlyList<EntityLock> released = _locks.ReleaseAllForConnection(Context.ConnectionId);
		// Each released lock is broadcast to its own project's group, because one connection may
		// hold locks in several projects.
		foreach (EntityLock theLock in released)
		{
			_logger.LogInformation(
				"[MP-SRV] OnDisconnected: auto-releasing lock {EntityType} {EntityId} in {ProjectId} held by dropped connection {ConnectionId} ({Holder}); broadcasting Released.",
				theLock.EntityType, theLock.EntityId, theLock.ProjectId, Context.ConnectionId, theLock.UserName);
			await BroadcastLockChange(theLock.ProjectId, LockChangeKind.Released, theLock).ConfigureAwait(false);
		}
		// Presence cleanup mirrors the lock release: the room forgets who left.
		(string? projectId, IReadOnlyList<ShareUser> users) = _presence.Leave(Context.ConnectionId);
		// A null project means the connection never announced presence, for example an
		// invitation-only connection, so there is no room to update.
		if (projectId is not null)
		{
			_logger.LogInformation(
				"[MP-SRV] OnDisconnected: connection {ConnectionId} left presence of {ProjectId}; room now has {Count} user(s).",
				Context.ConnectionId, projectId, users.Count);
			await BroadcastPresence(projectId, users).ConfigureAwait(false);
		}
		await base.OnDisconnectedAsync(exception).ConfigureAwait(false);
	}

	/// <summary>
	/// Sent JSON-wrapped (one opaque string per message) rather than as a SignalR-native
	/// object array, so the event contract stays fixed whatever the room's size.
	/// </summary>
	private Task BroadcastPresence(string projectId, IReadOnlyList<ShareUser> users) =>
		Clients.Group(projectId).SendAsync(
			"ReceivePresence", JsonSerializer.Serialize(users, JsonOptions));

	/// <summary>
	/// Web defaults: camelCase names, read case-insensitively, as the clients send them.
	/// </summary>
	private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);
}
