/*
 * Keeps each project's version counter, operation log and latest snapshot in memory, with every
 * read and write taken under one shared lock. Append raises the project's counter by one and
 * stamps the operation with it, so versions start at 1. GetDiffs returns logged operations newer
 * than a given version. SaveSnapshot records a snapshot at a version and prunes log entries up to
 * it, so GetDiffs then yields only operations after that snapshot.
 */
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Server.Core.Storage;

/// <summary>
/// In-memory store for development/tests. Replace with a durable backend for production.
/// </summary>
public sealed class InMemoryProjectStore : IProjectStore
{
	/// <summary>
	/// One gate covers all three dictionaries, so a reader never sees a version bump without its
	/// log entry.
	/// </summary>
	private readonly object _gate = new();
	private readonly Dictionary<string, long> _versionByProject = new(StringComparer.Ordinal);
	private readonly Dictionary<string, List<SyncOperation>> _logByProject = new(StringComparer.Ordinal);
	private readonly Dictionary<string, ProjectSnapshot> _snapshotByProject = new(StringComparer.Ordinal);

	/// <inheritdoc />
	public SyncOperation Append(SyncOperation operation)
	{
		if (operation is null) throw new ArgumentNullException(nameof(operation));
		lock (_gate)
		{
			// A project's first append finds no entry, so it gets 0 + 1 = 1; a project at version
			// 7 stamps 8.
			long nextVersion = (_versionByProject.TryGetValue(operation.ProjectId, out long current) ? current : 0) + 1;
			_versionByProject[operation.ProjectId] = nextVersion;
			SyncOperation stamped = operation.WithServerVersion(nextVersion);
			if (!_logByProject.TryGetValue(operation.ProjectId, out List<SyncOperation>? log))
			{
				log = new List<SyncOperation>();
				_logByProject[operation.ProjectId] = log;
			}
			log.Add(stamped);
			return stamped;
		}
	}

	/// <inheritdoc />
	public IReadOnlyList<SyncOperation> GetDiffs(string projectId, long fromVersionExclusive)
	{
		lock (_gate)
		{
			if (!_logByProject.TryGetValue(projectId, out List<SyncOperation>? log))
				return Array.Empty<SyncOperation>();

			var result = new List<SyncOperation>();
			foreach (SyncOperation op in log)
			{
				// Example: the log holds versions 3 to 8 and fromVersionExclusive is 5, so 6, 7
				// and 8 are returned.
				if (op.ServerVersion > fromVersionExclusive)
					result.Add(op);
			}

			return result;
		}
	}

	/// <inheritdoc />
	public ProjectSnapshot? GetSnapshot(string projectId)
	{
		lock (_gate)
		{
			return _snapshotByProject.TryGetValue(projectId, out ProjectSnapshot? snapshot) ? snapshot : null;
		}
	}

	/// <inheritdoc />
	public void SaveSnapshot(ProjectSnapshot snapshot)
	{
		if (snapshot is null) throw new ArgumentNullException(nameof(snapshot));
		lock (_gate)
		{
			// The snapshot carries the exact version it reflects when the
			// operator uploaded one. Otherwise (unversioned / legacy caller)
			// fall back to "this snapshot is current as of right now" so log
			// pruning below still applies.
			long snapshotVersion = snapshot.ServerVersion > 0
				? snapshot.ServerVersion
				: (_versionByProject.TryGetValue(snapshot.ProjectId, out long current) ? current : 0);
			// The caller's snapshot object itself is stamped and stored, not a copy.
			snapshot.ServerVersion = snapshotVersion;
			_snapshotByProject[snapshot.ProjectId] = snapshot;

			if (snapshotVersion > 0 && _logByProject.TryGetValue(snapshot.ProjectId, out List<SyncOperation>? log))
			{
				// Example: a snapshot at version 5 over a log of 3 to 8 leaves 6 to 8; version 0
				// prunes nothing.
				log.RemoveAll(op => op.ServerVersion <= snapshotVersion);
			}
		}
	}

	/// <inheritdoc />
	public long CurrentVersion(string projectId)
	{
		lock (_gate)
		{
			return _versionByProject.TryGetValue(projectId, out long current) ? current : 0;
		}
	}
}
