using System.Collections.Concurrent;
using PrideZa.Multiplayer.Contracts;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace PrideZa.Multiplayer.Server.Core.Storage;

/// <summary>
/// Per-entity locks. A connection gets exclusive ownership of an entity until it releases,
/// disconnects, or goes silent for longer than the TTL; everyone else sees the holder.
/// </summary>
public sealed class LockRegistry
{
	/// <summary>
	/// One gate covers both dictionaries, so the entity map and the per-connection ownership index
	/// never disagree between operations.
	/// </summary>
	private readonly object _gate = new();

	// key "project/type/id" -> lock
	private readonly Dictionary<string, EntityLock> _byEntity = new(StringComparer.Ordinal);

	// connectionId -> set of entity keys it owns
	private readonly Dictionary<string, HashSet<string>> _byConnection = new(StringComparer.Ordinal);

	/// <summary>The longest a lock may go silent before another participant may take it over (see <see cref="TryAcquire(string,string,string,string,string,string)"/>).</summary>
	public static readonly TimeSpan DefaultTtl = TimeSpan.FromSeconds(30);

	private readonly ILogger<LockRegistry> _logger;
	private readonly TimeSpan _ttl;
	private readonly Func<DateTimeOffset> _now;

	/// <summary>
	/// <paramref name="ttl"/> is the staleness bound (default <see cref="DefaultTtl"/> = 30 s). It is deliberately generous
	/// for an interactive relaxation cycle: it exists only to unstick a lock whose holder died while their connection
	/// kept the registry from cleaning up after itself (a SignalR <c>OnDisconnected</c> the server never received). A
	/// live holder is never forced out inside it. <paramref name="now"/> is a testing seam for the clock;
	/// <paramref name="logger"/> makes takeovers observable.
	/// </summary>
	public LockRegistry(TimeSpan? ttl = null, Func<DateTimeOffset>? now = null, ILogger<LockRegistry>? logger = null)
	{
		// Passing null for any argument picks the default: a 30 s TTL, the UTC wall clock, and a
		// logger that discards output.
		_ttl = ttl ?? DefaultTtl;
		_now = now ?? (() => DateTimeOffset.UtcNow);
		_logger = logger ?? NullLogger<LockRegistry>.Instance;
	}

	/// <returns>not acquired if its held by another connection (returns the holder)</returns>
	public LockResult TryAcquire(string projectId, string entityType, string entityId, string userId, string userName, string connectionId)
	{
		// Callers that do not announce acquisitions can ignore the flag.
		return TryAcquire(projectId, entityType, entityId, userId, userName, connectionId, out _);
	}

	/// <summary>Same as <see cref="TryAcquire(string,string,string,string,string,string)"/>, but also reports
	/// whether this call created a NEW lock (vs. refreshing/re-entering one the caller already holds).</summary>
	/// <param name="newlyAcquired">
	/// <see langword="true"/> only when the call ACTUALLY ACQUIRED — it took the entity with no live holder, or TOOK IT OVER
	/// from a stale one — i.e. ANNOUNCE it (<c>ObjectOpenedByWebViewer</c>); <see langword="false"/> when it was REBUFFED by a
	/// live holder, or merely REFRESHED your own.
	/// </param>
	public LockResult TryAcquire(string projectId, string entityType, string entityId, string userId, string userName, string connectionId, out bool newlyAcquired)
	{
		newlyAcquired = false;

		string key = Key(projectId, entityType, entityId);
		// The clock is read once, outside the lock, so the expiry test and the new LastRefreshedAt
		// use the same instant.
		DateTimeOffset now = _now();
		lock(_gate)
		{
			if(!_byEntity.TryGetValue(key, out EntityLock? holder ))
			{
				holder = new EntityLock() {
					ProjectId = projectId,
					EntityType = entityType,
					EntityId = entityId,
					UserId = userId,
					UserName = userName,
					ConnectionId = connectionId,
					LastRefreshedAt = now,
				};
				_byEntity[key] = holder;
				Track(connectionId, key);
				// Every path that adds to _byEntity also calls Track, which is what lets
				// ReleaseAllForConnection find this lock on disconnect.
				newlyAcquired = true; // brand new lock — the one thing worth announcing to the collaborators
				return new LockResult() { Acquired = true, Holder = holder };
			}

			// Holder is requesting locking again (re-entering): same user and same connection = same holder
			if( string.Equals(holder.UserId, userId, StringComparison.Ordinal)
				&& string.Equals(holder.ConnectionId, connectionId, StringComparison.Ordinal))
			{
				// Counts as newly acquired if it had gone stale; otherwise it is only a refresh
				newlyAcquired = IsExpired(holder, now);
				// Each re-entry pushes expiry a full TTL further out. A live holder stays in only
				// by calling again within the TTL.
				holder.LastRefreshedAt = now;
				return new LockResult() { Acquired = true, Holder = holder };
			}

			// A live holder keeps the entity (or there would be nothing to lock), but one that has gone SILENT for
			// longer than the TTL is no holder at all — this is what stops an entity staying locked forever when a
			// connection dies without its OnDisconnected reaching the server. Such a lock is taken over, with a warning.
			if(!IsExpired(holder, now))
			{
				// The same user on a different connection (a second window, say) lands here and is
				// rebuffed while the lock is live.
				return new LockResult() { Acquired = false, Holder = holder };
			}

			_logger.LogWarning(
				"[MP-SRV] Lock TTL expired: {EntityType} {EntityId} in {ProjectId} was held by {PrevHolder} (connection {PrevConnection}) but went silent for {SilentSeconds:F0}s (TTL {TtlSeconds:F0}s); taking it over for {NewHolder}.",
				entityType, entityId, projectId, holder.UserName, holder.ConnectionId, (now - holder.LastRefreshedAt).TotalSeconds, _ttl.TotalSeconds, userName);
			// Ownership moves in the index before the entry is replaced, so the silent
			// connection's later disconnect cleanup cannot release the new holder's lock.
			Untrack(holder.ConnectionId, key);
			Track(connectionId, key);
			newlyAcquired = true;
			// The entry is replaced rather than edited, so the new holder's fields never mix with
			// the old one's.
			holder = new EntityLock() {
				ProjectId = projectId,
				EntityType = entityType,
				EntityId = entityId,
				UserId = userId,
				UserName = userName,
				ConnectionId = connectionId,
				LastRefreshedAt = now,
			};
			_byEntity[key] = holder;
			return new LockResult() { Acquired = true, Holder = holder };
		}
	}

	/// <summary>Releases the entity if <paramref name="connectionId"/> holds it. Null in case of missing lock.</summary>
	public EntityLock? Release(string projectId, string entityType, string entityId, string connectionId)
	{
		string key = Key(projectId, entityType, entityId);
		lock (_gate) {
			// A release from a connection that is not the holder returns null, just as a missing
			// lock does. Expiry is not checked, so a stale holder can still release its own entry.
			if (!_byEntity.TryGetValue(key, out EntityLock? holder) || !string.Equals(holder.ConnectionId, connectionId, StringComparison.Ordinal)) {
				return null;
			}

			_byEntity.Remove(key);
			Untrack(connectionId, key);
			return holder;
		}
	}

	/// <summary>Releases and returns all of the locks held by this connection (disconnect cleanup).</summary>
	public IReadOnlyList<EntityLock> ReleaseAllForConnection(string connectionId)
	{
		lock (_gate) {
			if (!_byConnection.TryGetValue(connectionId, out HashSet<string>? keys) || keys.Count == 0) {
				return Array.Empty<EntityLock>();
			}

			var released = new List<EntityLock>(keys.Count);
			// The lookup is guarded, so a key with no entity entry is skipped instead of throwing.
			foreach (string key in keys) {
				if (_byEntity.TryGetValue(key, out EntityLock? holder)) {
					_byEntity.Remove(key);
					released.Add(holder);
				}
			}

			// The whole set is dropped after the loop instead of calling Untrack per key, because
			// removing from a HashSet while enumerating it throws.
			_byConnection.Remove(connectionId);
			return released;
		}
	}

	/// <summary>Returns all the <b>live</b> locks in this project.</summary>
	/// <remarks>
	/// Only live ones: a stale entry (its connection gone without an <c>OnDisconnected</c>) stays in the registry until
	/// someone takes it over, but must not be reported as holding the entity.
	/// </remarks>
	public IReadOnlyList<EntityLock> GetLocks(string projectId)
	{
		// Read before taking the lock, for the same reason as in TryAcquire.
		DateTimeOffset now = _now();
		lock (_gate) {
			return _byEntity.Values
				.Where(l => string.Equals(l.ProjectId, projectId, StringComparison.Ordinal) && !IsExpired(l, now))
				.ToList();
		}
	}

	/// <summary>Has the lock fallen silent for at least the TTL — one rule for takeover in
	/// <see cref="TryAcquire(string,string,string,string,string,string)"/> and filtering in <see cref="GetLocks"/>.</summary>
	private bool IsExpired(EntityLock theLock, DateTimeOffset now) => now - theLock.LastRefreshedAt >= _ttl;

	/// <summary>
	/// Call only while holding _gate.
	/// </summary>
	private void Track(string connectionId, string key)
	{
		if (!_byConnection.TryGetValue(connectionId, out HashSet<string>? keys)) {
			keys = new HashSet<string>(StringComparer.Ordinal);
			_byConnection[connectionId] = keys;
		}

		keys.Add(key);
	}

	/// <summary>
	/// Drops the connection's set once it is empty, so _byConnection holds only connections that
	/// own something.
	/// </summary>
	private void Untrack(string connectionId, string key)
	{
		if (_byConnection.TryGetValue(connectionId, out HashSet<string>? keys)) {
			keys.Remove(key);
			if (keys.Count == 0) {
				_byConnection.Remove(connectionId);
			}
		}
	}

	/// <summary>
	/// Length-prefixed rather than a delimited join, so distinct (project, type, id) triples can never produce the same key.
	/// </summary>
	private static string Key(string projectId, string entityType, string entityId)
	{
		string project = projectId ?? string.Empty;
		string type = entityType ?? string.Empty;
		// Example: ("ab","c","7") gives "2:1:abc7" and ("a","bc","7") gives "1:2:abc7". The id
		// needs no prefix because it comes last. A null part becomes empty, so null and "" give
		// the same key.
		return $"{project.Length.ToString(System.Globalization.CultureInfo.InvariantCulture)}:{type.Length.ToString(System.Globalization.CultureInfo.InvariantCulture)}:{project}{type}{entityId ?? string.Empty}";
	}
}
