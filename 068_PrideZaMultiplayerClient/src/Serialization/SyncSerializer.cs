using System.Text.Json;
using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Client.Serialization;

/// <summary>
/// JSON serialization used for the SignalR wire format and for wrapping operations into diff files.
/// </summary>
public static class SyncSerializer
{
    /// <summary>
    /// Web defaults mean camelCase names and case-insensitive reads, matching the lock options in
    /// the transport. One shared instance keeps the serializer's cached type metadata.
    /// </summary>
    private static readonly JsonSerializerOptions Options = new(JsonSerializerDefaults.Web)
    {
        WriteIndented = false,
    };

    /// <summary>Serializes a <see cref="SyncOperation"/> to JSON.</summary>
    public static string Serialize(SyncOperation operation) =>
        JsonSerializer.Serialize(operation, Options);

    /// <summary>Deserializes a <see cref="SyncOperation"/> from JSON.</summary>
    public static SyncOperation? DeserializeOperation(string json) =>
        JsonSerializer.Deserialize<SyncOperation>(json, Options);

    /// <summary>Serializes a project baseline snapshot to JSON (server archive / last-synced cache).</summary>
    public static string Serialize(ProjectSnapshot snapshot) =>
        JsonSerializer.Serialize(snapshot, Options);

    /// <summary>Deserializes a project baseline snapshot from JSON.</summary>
    public static ProjectSnapshot? DeserializeSnapshot(string json) =>
        JsonSerializer.Deserialize<ProjectSnapshot>(json, Options);
}
