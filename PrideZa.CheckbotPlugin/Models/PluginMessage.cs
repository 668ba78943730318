using System.Text.Json.Serialization;

namespace PrideZa.CheckbotPlugin.Models;

[JsonConverter(typeof(JsonStringEnumConverter<PluginMessageKind>))]
public enum PluginMessageKind
{
    /// <summary>Runner to host, first: SessionId and Hello.</summary>
    Hello,
    /// <summary>Runner to host: SessionId; the plug-in listens for events.</summary>
    Ready,
    /// <summary>Host to runner: Id and Event.</summary>
    Event,
    /// <summary>Runner to host: Id of the event and whether the plug-in Took it.</summary>
    Answer,
}

/// <summary>
/// One message between the host and a plug-in runner (see PluginChannel).
/// </summary>
public sealed class PluginMessage
{
    public PluginMessageKind Kind { get; set; }
    public string SessionId { get; set; }
    public PluginHello Hello { get; set; }
    public long Id { get; set; }
    public Event Event { get; set; }
    public bool Took { get; set; }
}
