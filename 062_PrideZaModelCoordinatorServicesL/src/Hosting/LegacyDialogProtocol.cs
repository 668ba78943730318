using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Hosting;

/// <summary>What the caller asks of the host: the dialog, its input as JSON, and the caller's cultures.</summary>
public sealed record LegacyDialogRequest(string DialogId, JsonElement Payload, string? Culture = null, string? UICulture = null);

/// <summary>What the host answers: the outcome, the result as JSON when confirmed, the error when failed.</summary>
public sealed record LegacyDialogResponse(LegacyDialogOutcome Outcome, JsonElement? Payload = null, string? Error = null);

/// <summary>
/// The files the caller and the host exchange: a request and a response, each one JSON document, and
/// the payloads inside them.
/// </summary>
public static class LegacyDialogProtocol
{
    private static readonly JsonSerializerOptions Options = new()
    {
        PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        Converters = { new JsonStringEnumConverter() },
    };

    public static T Read<T>(string path)
    {
        return JsonSerializer.Deserialize<T>(File.ReadAllText(path), Options)
            ?? throw new InvalidDataException($"'{path}' holds no {typeof(T).Name}.");
    }

    /// <summary>Writes to a file beside <paramref name="path"/> and moves it there, so a reader never sees half a document.</summary>
    public static void Write<T>(string path, T value)
    {
        string temporary = path + ".tmp";
        File.WriteAllText(temporary, JsonSerializer.Serialize(value, Options));
        File.Move(temporary, path, overwrite: true);
    }

    public static T FromPayload<T>(JsonElement payload)
    {
        return payload.Deserialize<T>(Options) ?? throw new InvalidDataException($"The payload holds no {typeof(T).Name}.");
    }

    public static JsonElement ToPayload<T>(T value)
    {
        return JsonSerializer.SerializeToElement(value, Options);
    }
}
