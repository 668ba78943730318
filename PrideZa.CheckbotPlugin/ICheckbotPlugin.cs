using PrideZa.CheckbotPlugin.Models;

namespace PrideZa.CheckbotPlugin;

/// <summary>
/// The class that the plug-in runner loads from the plug-in's assembly (options path and class-name).
/// </summary>
public interface ICheckbotPlugin
{
    /// <summary>Sent to the host in the Hello message.</summary>
    PluginHello Hello { get; }

    /// <summary>Handles an event from the host; the answer tells the host whether the plug-in took it.</summary>
    Task<bool> OnEvent(Event evt);
}
