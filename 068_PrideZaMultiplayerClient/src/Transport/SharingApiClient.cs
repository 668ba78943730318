using System.Net.Http.Json;
using PrideZa.Multiplayer.Contracts;
using Microsoft.Extensions.Logging;

namespace PrideZa.Multiplayer.Client.Transport;

/// <summary>
/// Client for the sharing management API: the REST controllers that answer "which projects
/// can I see" and "who can see this project". Deliberately thin — every authorisation and
/// scoping decision lives on the server, so this is only a typed HTTP wrapper.
/// </summary>
public sealed class SharingApiClient
{
    private readonly HttpClient _http;
    private readonly Func<Task<string>> _accessTokenProvider;
    private readonly ILogger _logger;

    public SharingApiClient(Uri serverUrl, Func<Task<string>> accessTokenProvider, ILogger logger)
    {
        // ServerAddress.BaseAddress adds a trailing slash so relative routes resolve beneath an
        // application path instead of replacing its last segment.
        _http = new HttpClient { BaseAddress = ServerAddress.BaseAddress(serverUrl.AbsoluteUri) };
        _accessTokenProvider = accessTokenProvider;
        _logger = logger;
    }

    /// <summary>A failed read yields <see langword="null"/>.</summary>
    public Task<List<UserProjectInfo>> GetMyProjectsAsync(string userId, string email) =>
        GetAsync<List<UserProjectInfo>>($"{ServerAddress.Route("/api/sharing/projects/mine")}?userId={Escape(userId)}&email={Escape(email)}");

    public Task<ProjectSharing?> GetProjectSharingAsync(string projectId) =>
        GetAsync<ProjectSharing>(ServerAddress.Route("/api/sharing/projects/{0}", projectId));

    public Task<List<ShareInvitation>> GetInvitationsAsync(string email) =>
        GetAsync<List<ShareInvitation>>(ServerAddress.Route("/api/sharing/invitations") + "?email=" + Escape(email));

    /// <remarks>
    /// Every members-visible project of the company whose email domain is
    /// <paramref name="domain"/> — the caller's own email domain, the same trusted domain the
    /// server auto-grants company-wide membership from.
    /// </remarks>
    public Task<List<CompanyProjectInfo>> GetCompanyProjectsAsync(string domain) =>
        GetAsync<List<CompanyProjectInfo>>(ServerAddress.Route("/api/sharing/projects/company") + "?domain=" + Escape(domain));

    /// <param name="projectId">Optional server-side filter to one project's audience; empty means across owned projects.</param>
    public Task<List<SuggestedPerson>> SuggestPeopleAsync(string query, string? projectId)
    {
        // The projectId filter is added only when non-empty, so null and empty both mean no
        // filter.
        var path = ServerAddress.Route("/api/sharing/people-suggest") + "?q=" + Escape(query)
            + (string.IsNullOrEmpty(projectId) ? string.Empty : "&projectId=" + Escape(projectId!));
        // Suggestion lookups log failures at Debug rather than the default Warning.
        return GetAsync<List<SuggestedPerson>>(path, LogLevel.Debug);
    }

    public Task InviteAsync(InviteRequest request) => PostAsync(ServerAddress.Route("/api/sharing/invite"), request);

    public Task SetVisibilityAsync(SetVisibilityRequest request) => PostAsync(ServerAddress.Route("/api/sharing/visibility"), request);

    public Task RevokeInvitationAsync(string projectId, string email) =>
        DeleteAsync(ServerAddress.Route("/api/sharing/projects/{0}/invitations", projectId) + "?email=" + Escape(email));

    public Task ChangeRoleAsync(string projectId, ChangeRoleRequest request) =>
        PostAsync(ServerAddress.Route("/api/sharing/projects/{0}/access/role", projectId), request);

    public Task RemoveAccessAsync(string projectId, string userId) =>
        DeleteAsync(ServerAddress.Route("/api/sharing/projects/{0}/access", projectId) + "?userId=" + Escape(userId));

    public Task AcceptInvitationAsync(string invitationId, ShareUser invitee) =>
        PostAsync(ServerAddress.Route("/api/sharing/invitations/{0}/accept", invitationId), invitee);

    /// <summary>
    /// The decline carries no data, so an empty JSON object is sent as the body.
    /// </summary>
    public Task DeclineInvitationAsync(string invitationId) =>
        PostAsync(ServerAddress.Route("/api/sharing/invitations/{0}/decline", invitationId), new { });

    /// <summary>
    /// Every query value is escaped, so a '+' in an email reaches the server as %2B rather than
    /// being read as a space.
    /// </summary>
    private static string Escape(string value) => Uri.EscapeDataString(value);

    private async Task AttachTokenAsync()
    {
        // The token is fetched before each request, so a refreshed token is picked up without
        // rebuilding the client.
        var token = await _accessTokenProvider().ConfigureAwait(false);
        // Without a token a sharing request reaches the server unauthenticated
        // and is read as anonymous. Logged because the symptom looks
        // like a grant problem rather than an authentication one.
        _logger.LogDebug(
            "[MP] Sharing bulk-channel auth: bearer token {State} before request.",
            string.IsNullOrEmpty(token) ? "ABSENT (auth off / not resolved)" : "attached");

        BearerToken.Set(_http, token);
    }

    private async Task<T?> GetAsync<T>(string path, LogLevel failureLevel = LogLevel.Warning)
    {
        try
        {
            await AttachTokenAsync().ConfigureAwait(false);
            // GetFromJsonAsync throws on a non-success status, so a refusal, like any other
            // failure, ends in the catch and yields default, which is null for these types.
            var result = await _http.GetFromJsonAsync<T>(path).ConfigureAwait(false);
            _logger.LogDebug("[MP] Sharing GET {Path} -> OK.", path);
            return result;
        }
        catch (Exception ex)
        {
            // Callers differ in how noisy a failure is; people suggestion passes Debug.
            _logger.Log(failureLevel, ex, "[MP] Sharing GET {Path} FAILED: {Error}.", path, ex.Message);
            return default;
        }
    }

    private async Task PostAsync(string path, object body)
    {
        try
        {
            await AttachTokenAsync().ConfigureAwait(false);
            // A non-success status is logged and then raised, so the returned task faults
            // when the server refuses.
            using var response = await _http.PostAsJsonAsync(path, body).ConfigureAwait(false);
            LogResponse("POST", path, response);
            response.EnsureSuccessStatusCode();
        }
        catch (Exception ex)
        {
            // Every exception, including one from the token provider, is logged and rethrown,
            // so the task returned to callers faults on failure.
            _logger.LogWarning(ex, "[MP] Sharing POST {Path} FAILED: {Error}.", path, ex.Message);
            throw;
        }
    }

    private async Task DeleteAsync(string path)
    {
        try
        {
            await AttachTokenAsync().ConfigureAwait(false);
            using var response = await _http.DeleteAsync(path).ConfigureAwait(false);
            LogResponse("DELETE", path, response);
            response.EnsureSuccessStatusCode();
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "[MP] Sharing DELETE {Path} FAILED: {Error}.", path, ex.Message);
            throw;
        }
    }

    private void LogResponse(string method, string path, HttpResponseMessage response)
    {
        if (response.IsSuccessStatusCode)
        {
            _logger.LogInformation("[MP] Sharing {Method} {Path} -> {Status}.", method, path, (int)response.StatusCode);
        }
        else
        {
            _logger.LogWarning("[MP] Sharing {Method} {Path} REJECTED -> {Status} {Reason}.", method, path, (int)response.StatusCode, response.ReasonPhrase);
        }
    }
}
