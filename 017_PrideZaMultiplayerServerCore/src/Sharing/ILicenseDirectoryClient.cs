namespace PrideZa.Multiplayer.Server.Core.Sharing;

/// <summary>Who can be invited to a project (People support).</summary>
public sealed record DirectoryUser(string Id, string Name, string Email);

/// <summary>
/// The slice of the wider PrideZa platform that multiplayer needs for People support:
/// the users of the caller's license, and the email behind an access token.
/// </summary>
public interface ILicenseDirectoryClient
{
    /// <summary>
    /// Both calls take the caller's bearer token, so the directory returned is the one that token
    /// can see.
    /// </summary>
    Task<IReadOnlyList<DirectoryUser>> GetLicenseUsersAsync(string bearerToken, CancellationToken cancellationToken);

    /// <summary>
    /// Null means no email is known, which is what EmptyLicenseDirectoryClient always returns.
    /// </summary>
    Task<string?> GetCallerEmailAsync(string bearerToken, CancellationToken cancellationToken);
}
