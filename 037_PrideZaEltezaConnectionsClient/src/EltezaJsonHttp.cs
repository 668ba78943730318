/*
 * Holds shared JSON helpers for HttpClient calls: serializer options, a GET that deserializes the
 * response body, and a status check that turns non-success responses into HttpRequestException
 * with the status code and body text.
 */
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using PrideZa.Elteza.ConnectionsClient.Converters;

namespace PrideZa.Elteza.ConnectionsClient;

internal static class EltezaJsonHttp
{
    /// <summary>
    /// Property names match case-insensitively, and UiPropertyListJsonConverter is registered. Each
    /// call builds a new options instance.
    /// </summary>
    public static JsonSerializerOptions CreateOptions() =>
        new()
        {
            PropertyNameCaseInsensitive = true,
            Converters = { new UiPropertyListJsonConverter() },
        };

    public static async Task<T> GetAsync<T>(
        HttpClient httpClient,
        string url,
        JsonSerializerOptions jsonOptions,
        string errorLabel,
        CancellationToken cancellationToken)
    {
        using HttpResponseMessage response = await httpClient.GetAsync(url, cancellationToken).ConfigureAwait(false);
        // Non-success statuses throw here, before any deserialization is attempted.
        await EnsureSuccessAsync(response, errorLabel, cancellationToken).ConfigureAwait(false);

        // A null deserialization result throws InvalidOperationException naming the URL.
        return await response.Content.ReadFromJsonAsync<T>(jsonOptions, cancellationToken)
               ?? throw new InvalidOperationException($"Empty JSON body for {url}");
    }

    public static async Task EnsureSuccessAsync(
        HttpResponseMessage response,
        string errorLabel,
        CancellationToken cancellationToken)
    {
        if (response.IsSuccessStatusCode)
        {
            return;
        }

        // The error body is read as text into the message, so label "Codes" with status 404 gives
        // "Codes error 404: " followed by the body.
        string body = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
        throw new HttpRequestException($"{errorLabel} error {(int)response.StatusCode}: {body}");
    }
}
