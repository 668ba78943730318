namespace PrideZa.Multiplayer.Client.Transport;

/// <summary>
/// The server refused to serve the requested project, most often because the caller has no
/// grant on it. Distinct from "server down": an unauthorised caller is a definitive answer
/// that retrying will not change, and conflating the two hides the real problem from the
/// user behind a connection error.
/// </summary>
public sealed class ProjectAccessDeniedException : Exception
{
    /// <summary>
    /// The underlying failure is kept as the inner exception so its original status or transport
    /// error stays available.
    /// </summary>
    public ProjectAccessDeniedException(string projectId, Exception innerException)
        : base($"The server denied access to project '{projectId}'.", innerException)
    {
    }
}
