/*
 * Keeps a list, guarded by a lock, that pairs random session ids with plugins. New adds a pair and
 * Get looks up a plugin by its id. Remove drops only the first pair for a plugin and raises
 * OnRemoved only if such a pair existed.
 */
using System.Security.Cryptography;
using PrideZa.Diagnostics;
using PrideZa.CheckbotPlugin.PluginList.Descriptors;
using PrideZa.PluginSystem.Common;

namespace PrideZa.PluginSystem.Internals;

internal class SessionManager
{
    private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("checkbot.pluginsystem.sessionmanager");

    public event Action<Plugin>? OnRemoved;

    internal string New(Plugin plugin)
    {
        var sessionId = GenerateSessionId();
        lock (_sessions)
        {
            _sessions.Add((sessionId, plugin));
        }

        _logger.LogDebug("New: session={SessionId}, plugin={Plugin}", sessionId, plugin);
        return sessionId;
    }

    internal Plugin Get(string sessionId)
    {
        lock (_sessions)
        {
            var pair = _sessions.Find(x => x.sessionId == sessionId);
            // A failed Find returns the default tuple, with a null id and plugin, so comparing
            // against default detects the miss.
            if (pair != default)
            {
                return pair.plugin;
            }
        }

        throw new ArgumentException("Plugin not found", nameof(sessionId));
    }

    internal void Remove(Plugin plugin)
    {
        bool removed = false;
        lock (_sessions)
        {
            int idx = _sessions.FindIndex(x => x.plugin == plugin);
            if (idx != -1)
            {
                removed = true;
                _sessions.RemoveAt(idx);
            }
        }

        if (removed)
        {
            _logger.LogDebug("Remove: plugin={Plugin}", plugin);
            // The event is raised after the lock is released, so handlers never run while holding
            // it.
            OnRemoved?.Invoke(plugin);
        }
    }

    /// <summary>
    /// Builds the id from 16 lowercase letters drawn with the cryptographic random generator, which
    /// gives 26^16 possible ids.
    /// </summary>
    private static string GenerateSessionId()
    {
        var str = "abcdefghijklmnopqrstuvwxyz";
        var sb = new System.Text.StringBuilder(16);
        for (int i = 0; i < 16; i++)
        {
            sb.Append(str[RandomNumberGenerator.GetInt32(str.Length)]);
        }

        return sb.ToString();
    }

    private readonly List<(string sessionId, Plugin plugin)> _sessions = new();
}
