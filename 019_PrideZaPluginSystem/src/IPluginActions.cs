using PrideZa.CheckbotPlugin.Models;
using PrideZa.PluginSystem.Common;

namespace PrideZa.PluginSystem;

/// <summary>
/// Actions the host sends to plug-ins. One action runs at a time; a call made meanwhile is skipped.
/// </summary>
public interface IPluginActions
{
    /// <summary>
    /// Starts the plug-in if needed and delivers the action; a plug-in that does not take it is restarted
    /// once, then PluginNotRespondingException is thrown.
    /// </summary>
    Task Send(Plugin plugin, PluginAction action, CancellationToken cancellationToken = default);

    /// <summary>Delivers the action to every running plug-in.</summary>
    Task Broadcast(PluginBroadcastAction action, CancellationToken cancellationToken = default);
}
