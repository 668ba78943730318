using System.Net.Http.Headers;

namespace PrideZa.Multiplayer.Client.Transport;

/// <summary>
/// Attaches the bearer access token to an <see cref="HttpClient"/>. An absent token (auth
/// off, or no session yet) clears the header, so the request goes out anonymously.
/// </summary>
internal static class BearerToken
{
    /// <summary>
    /// The header is replaced on every call, so a token from an earlier request never carries over.
    /// </summary>
    internal static void Set(HttpClient http, string token)
    {
        http.DefaultRequestHeaders.Authorization = string.IsNullOrEmpty(token)
            ? null
            : new AuthenticationHeaderValue("Bearer", token);
    }
}
