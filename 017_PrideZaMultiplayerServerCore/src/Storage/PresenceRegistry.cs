using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Server.Core.Storage;

/// <summary>
/// Who is currently in which project (people support for sharing). Keyed by SignalR
/// connection: one user can have an editor and a browser open at once, so the returned
/// lists are deduplicated by <see cref="ShareUser.Id"/>.
/// All access is synchronized — the hub runs on a thread pool.
/// </summary>
public sealed class PresenceRegistry
{
    private readonly object _gate = new();

    /// <summary>
    /// Project, then connection, then user. One user appears once per open connection.
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, ShareUser>> _byProject = new(StringComparer.Ordinal);
    /// <summary>
    /// Reverse index, so Leave needs only the connection id, as a disconnect supplies.
    /// </summary>
    private readonly Dictionary<string, string> _projectByConnection = new(StringComparer.Ordinal);

    /// <summary>Adds <paramref name="user"/> under <paramref name="connectionId"/> and returns the users now in the project.</summary>
    public IReadOnlyList<ShareUser> Join(string projectId, string connectionId, ShareUser user)
    {
        lock (_gate)
        {
            if (!_byProject.TryGetValue(projectId, out Dictionary<string, ShareUser>? users))
            {
                users = new Dictionary<string, ShareUser>(StringComparer.Ordinal);
                _byProject[projectId] = users;
            }

            if (_projectByConnection.TryGetValue(connectionId, out string? previousProjectId)
                && previousProjectId != projectId
                && _byProject.TryGetValue(previousProjectId, out Dictionary<string, ShareUser>? previousUsers))
            {
                previousUsers.Remove(connectionId);
            }

            // A repeat Join on the same connection overwrites its user and does not add a
            // duplicate.
            users[connectionId] = user;
            _projectByConnection[connectionId] = projectId;
            return Distinct(users.Values);
        }
    }

    /// <summary>Removes the connection; returns the project it was in (null if none were) and the users left behind.</summary>
    public (string? ProjectId, IReadOnlyList<ShareUser> Users) Leave(string connectionId)
    {
        lock (_gate)
        {
            if (!_projectByConnection.TryGetValue(connectionId, out string? projectId))
            {
                // An unknown or already-removed connection is a no-op, so calling Leave twice is
                // harmless.
                return (null, Array.Empty<ShareUser>());
            }

            _projectByConnection.Remove(connectionId);

            if (_byProject.TryGetValue(projectId, out Dictionary<string, ShareUser>? users))
            {
                // The project's dictionary is kept even when it becomes empty. GetUsers then
                // returns an empty list.
                users.Remove(connectionId);
                return (projectId, Distinct(users.Values));
            }

            return (projectId, Array.Empty<ShareUser>());
        }
    }

    public IReadOnlyList<ShareUser> GetUsers(string projectId)
    {
        lock (_gate)
        {
            return _byProject.TryGetValue(projectId, out Dictionary<string, ShareUser>? users)
                ? Distinct(users.Values)
                : Array.Empty<ShareUser>();
        }
    }

    /// <summary>One entry per user id — a user with the desktop and the portal open has two connections.</summary>
    private static IReadOnlyList<ShareUser> Distinct(IEnumerable<ShareUser> users) =>
        users.GroupBy(u => u.Id, StringComparer.Ordinal).Select(g => g.First()).ToList();
}
