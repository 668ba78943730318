using System.Globalization;

namespace PrideZa.Multiplayer.Client.Transport;

/// <summary>
/// Where the sharing management API lives relative to the host root. The base URL given to a
/// multiplayer connection is the server root (it is also the SignalR hub base), so the
/// management controllers sit under their own path rather than the root.
/// </summary>
internal static class ServerAddress
{
    /// <summary>
    /// A trailing slash is required for the <see cref="Uri"/> constructor to keep the last path
    /// segment rather than replacing it.
    /// </summary>
    internal static Uri BaseAddress(string serverUrl) => new(serverUrl.TrimEnd('/') + "/");

    /// <summary>
    /// The rooted sharing route. Routes are passed to <see cref="HttpClient.GetAsync(string)"/>
    /// as relative references and resolve against the client's <c>BaseAddress</c>; a leading
    /// slash on such a reference means *host root*, which would silently drop any application
    /// base path and only ever reach the API when the server happens to be at the root.
    /// </summary>
    internal static string Route(string route, params object[] args) =>
        string.Format(CultureInfo.InvariantCulture, route, args).TrimStart('/');
}
