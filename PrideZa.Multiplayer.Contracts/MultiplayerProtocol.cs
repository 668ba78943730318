namespace PrideZa.Multiplayer.Contracts;

/// <summary>Names both ends of the sync hub agree on.</summary>
public static class MultiplayerProtocol
{
    /// <summary>
    /// The SignalR group of one person's own channel (invitations, sharing changes), keyed by e-mail. Addresses
    /// compare case-insensitively everywhere else, so the key is trimmed and lower-cased; the prefix keeps it apart
    /// from the project groups, which are named by the bare project id.
    /// </summary>
    public static string UserGroup(string email) => "user:" + (email ?? string.Empty).Trim().ToLowerInvariant();
}
