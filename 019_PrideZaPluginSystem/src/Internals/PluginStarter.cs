/*
 * Turns a driver descriptor and a session id into start info, using the configured port. It then
 * delegates to a driver dispatcher, which returns the started plugin instance.
 */
using PrideZa.Diagnostics;
using PrideZa.CheckbotPlugin.PluginList.Descriptors;
using PrideZa.PluginSystem.Drivers;

namespace PrideZa.PluginSystem.Internals;

internal class PluginStarter
{
    private readonly PluginDriverDispatcher _dispatcher = new();

    private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("checkbot.pluginsystem.pluginstarter");
    private readonly Configuration _configuration;

    internal PluginStarter(Configuration config)
    {
        _configuration = config;
    }

    /// <summary>
    /// Being virtual, this method can be overridden. Every call uses the same configured port, and
    /// only the descriptor and session id vary.
    /// </summary>
    internal virtual IPluginInstance Start(PluginDriverDescriptor pluginDriverDescriptor, string sessionId)
    {
        _logger.LogDebug("Start: driver={Driver}, port={Port}, session={SessionId}", pluginDriverDescriptor.GetType().Name, _configuration.Port, sessionId);
        var pluginStartInfo = new PluginStartInfo(pluginDriverDescriptor, _configuration.Port, sessionId);
        return _dispatcher.Start(pluginStartInfo);
    }
}
