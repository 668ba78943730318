namespace PrideZa.Multiplayer.Server.Core.Sharing;

/// <summary>
/// <see cref="ILicenseDirectoryClient"/> that knows nobody: the service still works for
/// explicit per-user invitations (which only need the invitee's id), it just has no
/// answer for "who is in my license" or "what is my email".
///
/// This is the state of a deployment that did not configure a license API URL.
/// </summary>
public sealed class EmptyLicenseDirectoryClient : ILicenseDirectoryClient
{
	/// <summary>
	/// The bearer token is ignored. An empty directory makes PeopleSuggestService.Suggest return no
	/// suggestions.
	/// </summary>
	public Task<IReadOnlyList<DirectoryUser>> GetLicenseUsersAsync(string bearerToken, CancellationToken cancellationToken)
		=> Task.FromResult<IReadOnlyList<DirectoryUser>>(Array.Empty<DirectoryUser>());

	/// <summary>
	/// Callers must handle a caller with no known email.
	/// </summary>
	public Task<string?> GetCallerEmailAsync(string bearerToken, CancellationToken cancellationToken)
		=> Task.FromResult<string?>(null);
}
