/*
 * Delivers actions to plugins through the event manager, allowing one Send or Broadcast at a time
 * per instance. A targeted Send makes sure the plugin is running and tries the action. If the
 * plugin refuses, Send restarts it, tries once more and then throws. Broadcast sends to every
 * running plugin concurrently, with one attempt each. For the open-check-application action, a
 * procedure-begin event must be taken before the mapped action is delivered.
 */
using PrideZa.CheckbotPlugin.Models;
using PrideZa.PluginSystem.Common;
using PrideZa.PluginSystem.Exceptions;
using PrideZa.PluginSystem.Utils;
using PrideZa.Diagnostics;

namespace PrideZa.PluginSystem.Internals
{
    internal class PluginActions : IPluginActions
    {
        private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("checkbot.pluginsystem.pluginactions");
        /// <summary>
        /// Holds 0 when idle and 1 while an action is in progress. It is set by compare-exchange
        /// and cleared in the finally blocks.
        /// </summary>
        private volatile int _isDoingAction = 0;
        private readonly PluginControl _pluginControl;
        private readonly EventManager _eventManager;
        private readonly ActivityManager _activityManager;

        internal PluginActions(PluginControl pluginControl, EventManager eventManager, ActivityManager activityManager)
        {
            _pluginControl = pluginControl;
            _eventManager = eventManager;
            _activityManager = activityManager;
        }

        public async Task Send(Plugin plugin, PluginAction action, CancellationToken cancellationToken = default)
        {
            Ensure.NotNull(plugin, nameof(plugin));
            Ensure.NotNull(action, nameof(action));

            // A call made while another Send or Broadcast is running returns at once without
            // delivering anything. The return sits before the try, so the busy caller's flag is
            // not cleared.
            if (Interlocked.CompareExchange(ref _isDoingAction, 1, 0) == 1)
            {
                _logger.LogDebug("Send: already doing action, skipping {Plugin}, action={Action}", plugin, action.GetType().Name);
                return;
            }

            try
            {
                _logger.LogDebug("Send: {Plugin}, action={Action}", plugin, action.GetType().Name);

                await _pluginControl.EnsureRunning(plugin, cancellationToken).ConfigureAwait(false);
                if (!await Send(plugin, action, true).ConfigureAwait(false))
                {
                    _logger.LogWarning("Send: {Plugin} did not take action={Action}, restarting it", plugin, action.GetType().Name);
                    await _pluginControl.Restart(plugin, cancellationToken).ConfigureAwait(false);
                    // The retry passes false so that the activity notice from the first attempt is
                    // not repeated.
                    if (!await Send(plugin, action, false).ConfigureAwait(false))
                    {
                        _logger.LogError("Send: restarted {Plugin} did not take action={Action} either", plugin, action.GetType().Name);
                        throw new PluginNotRespondingException();
                    }
                }
            }
            finally
            {
                _isDoingAction = 0;
                _logger.LogDebug("Send: finished {Plugin}, action={Action}", plugin, action.GetType().Name);
            }
        }

        public async Task Broadcast(PluginBroadcastAction action, CancellationToken cancellationToken = default)
        {
            Ensure.NotNull(action, nameof(action));

            if (Interlocked.CompareExchange(ref _isDoingAction, 1, 0) == 1)
            {
                _logger.LogDebug("Broadcast: already doing action, skipping action={Action}", action.GetType().Name);
                return;
            }

            try
            {
                var plugins = _pluginControl.GetRunningPlugins();
                _logger.LogDebug("Broadcast: action={Action}, runningPlugins={Count}", action.GetType().Name, plugins.Count);
                if (plugins.Count == 0)
                {
                    return;
                }

                // The token is checked only here; once sending starts, it is not observed.
                cancellationToken.ThrowIfCancellationRequested();

                // Each plugin gets a single attempt. The returned flags are not examined, so a
                // refusing plugin is not restarted and no exception is raised.
                await Task.WhenAll(plugins.Select(x => Send(x, action, true))).ConfigureAwait(false);
            }
            finally
            {
                _isDoingAction = 0;
                _logger.LogDebug("Broadcast: finished action={Action}", action.GetType().Name);
            }
        }

        private async Task<bool> Send(Plugin plugin, PluginAction action, bool beginActivity)
        {
            if (action is ActionOpenCheckApplication)
            {
                _logger.LogInformation("Send: opening check application for {Plugin}", plugin);
                if (beginActivity)
                {
                    await _activityManager.Notify(plugin, new ProcedureBeginActivity());
                }

                // A refused procedure-begin event stops the mapped action from being sent and
                // counts as a refusal.
                if (!await _eventManager.Notify(plugin, new EventProcedureBegin()))
                {
                    return false;
                }
            }

            // The result follows EventManager.Notify, so it is also true when the plugin has no
            // observers.
            return await _eventManager.Notify(plugin, action.Map());
        }
    }
}
