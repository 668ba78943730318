/*
 * Declares storage for each shared project's operation log: operations are appended one at a time,
 * read back as diffs from a version, and saved as snapshots.
 */
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Server.Core.Storage;

/// <summary>Operation log and snapshots of the shared projects.</summary>
public interface IProjectStore
{
    SyncOperation Append(SyncOperation operation);

    IReadOnlyList<SyncOperation> GetDiffs(string projectId, long fromVersionExclusive);

    ProjectSnapshot GetSnapshot(string projectId);

    void SaveSnapshot(ProjectSnapshot snapshot);

    long CurrentVersion(string projectId);
}
