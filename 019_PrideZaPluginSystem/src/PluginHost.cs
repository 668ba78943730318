using PrideZa.PluginSystem.Common;
using PrideZa.PluginSystem.Internals;
using PrideZa.PluginSystem.ServerServices;

namespace PrideZa.PluginSystem;

/// <summary>
/// The plug-in system of one host: it listens on the configured loopback port, starts a plug-in runner
/// process per plug-in, and sends actions to the plug-ins.
/// </summary>
public sealed class PluginHost : IAsyncDisposable
{
    private readonly PluginControl _pluginControl;
    private readonly ActivityManager _activityManager = new();
    private readonly PluginServer _server;

    public PluginHost(Configuration configuration)
    {
        var sessionManager = new SessionManager();
        var eventManager = new EventManager(sessionManager);
        _pluginControl = new PluginControl(new PluginStarter(configuration), eventManager, sessionManager);
        Actions = new PluginActions(_pluginControl, eventManager, _activityManager);
        _server = new PluginServer(configuration, _pluginControl, eventManager);
    }

    public IPluginActions Actions { get; }

    /// <summary>Starts the plug-in unless it runs, and returns once it has answered Hello and Ready.</summary>
    public Task EnsureRunning(Plugin plugin, CancellationToken cancellationToken = default)
        => _pluginControl.EnsureRunning(plugin, cancellationToken);

    public Task Restart(Plugin plugin, CancellationToken cancellationToken = default)
        => _pluginControl.Restart(plugin, cancellationToken);

    /// <summary>Asks the plug-in to stop and waits until its process has ended; force kills it.</summary>
    public Task Stop(Plugin plugin, bool force = false, CancellationToken cancellationToken = default)
        => _pluginControl.Stop(plugin, cancellationToken, force);

    public PluginStatus GetStatus(Plugin plugin) => _pluginControl.GetPluginStatus(plugin);

    /// <summary>Tells the observer what the host does for a plug-in (such as a procedure beginning).</summary>
    public void SubscribeActivities(Func<Plugin, Activity, Task> observer) => _activityManager.Subscribe(observer);

    /// <summary>Kills the running plug-ins and stops listening.</summary>
    public async ValueTask DisposeAsync()
    {
        foreach (var plugin in _pluginControl.GetRunningPlugins())
        {
            await _pluginControl.Stop(plugin, CancellationToken.None, force: true).ConfigureAwait(false);
        }

        _server.Dispose();
    }
}
