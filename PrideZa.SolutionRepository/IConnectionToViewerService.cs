namespace PrideZa.SolutionRepository;

/// <summary>
/// The online viewer's service for connection projects: uploads a project and invites users to it (069's
/// viewer-link share dialog calls it; the host hands it in).
/// </summary>
public interface IConnectionToViewerService
{
    Task<ConnectionToViewerDto> OpenProjectAsync(byte[] projectData, bool isExcludedFromAnalytics, CancellationToken token);

    Task InviteUsersAsync(string? projectId, List<string> emails, string localization, CancellationToken token);
}

/// <summary>A project opened in the viewer: its id there and the link that shows it.</summary>
public sealed class ConnectionToViewerDto
{
    public string? ProjectId { get; set; }

    public string? ProjectUri { get; set; }
}
