using PrideZa.ConnectionRestApi.Cache;
using PrideZa.ConnectionRestApi.Services;

namespace PrideZa.ConnectionRestApi.Helpers;

/// <summary>Reaches into the projects the cache holds, with the ids a REST route carries as text.</summary>
public static class ProjectCacheTools
{
    /// <summary>The connection <paramref name="connectionId"/> of the client's project <paramref name="projectId"/>.</summary>
    /// <exception cref="ArgumentException">An id is not a Guid (project) or an integer (connection).</exception>
    /// <exception cref="KeyNotFoundException">The client holds no such project, or the project no such connection.</exception>
    public static async Task<IConnectionInProject> GetConnectionAsync(IConProjectDataCache cache, Guid apiClientId, string projectId, string connectionId)
    {
        if (!Guid.TryParse(projectId, out Guid project))
        {
            throw new ArgumentException($"Project id '{projectId}' is not a Guid.", nameof(projectId));
        }

        if (!int.TryParse(connectionId, out int connection))
        {
            throw new ArgumentException($"Connection id '{connectionId}' is not an integer.", nameof(connectionId));
        }

        IProjectInCache cached = await cache.GetProjectAsync(apiClientId, project);
        return cached.GetConnection(connection);
    }
}
