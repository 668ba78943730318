using PrideZa.Multiplayer.Client.Models;
using Microsoft.Extensions.Logging;

namespace PrideZa.Multiplayer.Client.Pipeline
{
    /// <summary>
    /// Placeholder prompt without UI: logs the conflict and keeps local.
    /// </summary>
    public sealed class LoggingConflictPrompt : IConflictPrompt
    {
        private readonly ILogger<LoggingConflictPrompt> _logger;

        /// <summary>Creates the placeholder prompt that logs conflicts instead of showing UI.</summary>
        public LoggingConflictPrompt(ILogger<LoggingConflictPrompt> logger) => _logger = logger;

        /// <summary>Logs the unresolved conflict and returns <c>false</c> (keep the local version).</summary>
        public bool Resolve(PendingConflict conflict)
        {
            _logger.LogWarning(
                "Unresolved multiplayer conflict on {EntityType} {EntityId} — keeping local version (no UI wired yet).",
                conflict.EntityType, conflict.EntityId);

            // Every conflict gets the same answer, so local edits always win while this prompt is
            // in use.
            return false;
        }
    }
}
