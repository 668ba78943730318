/*
 * Routes server events to observers registered per plugin. Subscribe resolves a session id to its
 * plugin through the session manager and records the plugin with its observer. Notify delivers an
 * event to every observer of one plugin at once. The session manager's removal event drops all
 * pairs for a removed plugin. The shared list is guarded by a lock, and delivery works on a copy
 * so observers run outside it.
 */
using PrideZa.CheckbotPlugin.Models;
using PrideZa.Diagnostics;
using PrideZa.PluginSystem.Common;
using PrideZa.PluginSystem.ServerServices;
using System.Linq;

namespace PrideZa.PluginSystem.Internals
{
    internal class EventManager
    {
        /// <summary>
        /// Holds one entry per Subscribe call, so an observer subscribed twice for a plugin
        /// receives each event twice.
        /// </summary>
        private readonly List<(Plugin Plugin, IServerEventObserver EventObserver)> _observers = new();
        private readonly SessionManager _sessionManager;
        private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("checkbot.pluginsystem.eventmanager");

        public EventManager(SessionManager sessionManager)
        {
            _sessionManager = sessionManager;
            // Registered in the constructor so that pairs are dropped when the session manager
            // removes their plugin.
            sessionManager.OnRemoved += OnRemoved;
        }

        public void Subscribe(string sessionId, IServerEventObserver eventObserver)
        {
            Ensure.NotEmpty(sessionId, nameof(sessionId));
            Ensure.NotNull(eventObserver, nameof(eventObserver));

            Plugin plugin = _sessionManager.Get(sessionId);
            _logger.LogDebug("Subscribe: session={SessionId}, plugin={Plugin}, observer={Observer}", sessionId, plugin, eventObserver.GetType().Name);

            lock (_observers)
            {
                _observers.Add((plugin, eventObserver));
            }
        }

        internal async Task<bool> Notify(Plugin plugin, Event evt)
        {
            _logger.LogDebug("Notify: {Plugin}, event={Event}", plugin, evt.GetType().Name);

            var tasks = GetPlugins().Where(x => x.Plugin == plugin).Select(x => NotifyObserver(x.EventObserver, evt));
            var results = await Task.WhenAll(tasks);

            // The result is true when the plugin has no observers or at least one took the event.
            // For example, three observers with two throwing still give true, while all three
            // throwing give false.
            return results.Length == 0 || results.Any(x => x);
        }

        private async Task<bool> NotifyObserver(IServerEventObserver observer, Event evt)
        {
            try
            {
                await observer.OnNext(evt);
                return true;
            }
            catch (Exception ex)
            {
                _logger.LogWarning("Notify: observer {Observer} threw while delivering event {Event}: {Message}", observer.GetType().Name, evt.GetType().Name, ex.Message);
                return false;
            }
        }

        private void OnRemoved(Plugin plugin)
        {
            _logger.LogDebug("OnRemoved: {Plugin}", plugin);
            lock (_observers)
            {
                _observers.RemoveAll(x => x.Plugin == plugin);
            }
        }

        private IEnumerable<(Plugin Plugin, IServerEventObserver EventObserver)> GetPlugins()
        {
            lock (_observers)
            {
                var array = new (Plugin Plugin, IServerEventObserver EventObserver)[_observers.Count];
                _observers.CopyTo(array);
                return array;
            }
        }
    }
}
