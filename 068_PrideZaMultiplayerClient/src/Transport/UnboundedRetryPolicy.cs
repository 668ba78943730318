using Microsoft.AspNetCore.SignalR.Client;

namespace PrideZa.Multiplayer.Client.Transport;

/// <summary>
/// Endless reconnect policy for the collaboration hub: retries forever (the first attempt immediately after a
/// disconnect, then the capped <see cref="ReconnectBackoff"/> schedule). Used instead of SignalR's default, which
/// GIVES UP after four failed attempts and leaves the transport dead for the rest of the session.
/// </summary>
internal sealed class UnboundedRetryPolicy : IRetryPolicy
{
    /// <summary>
    /// This never returns null, so SignalR never stops retrying. Previous count 0 gives an
    /// immediate retry, 1 gives 2s, 2 gives 5s, 3 gives 10s, and 4 or more gives 30s.
    /// </summary>
    public TimeSpan? NextRetryDelay(RetryContext retryContext) =>
        retryContext.PreviousRetryCount == 0
            ? TimeSpan.Zero
            : ReconnectBackoff.Delay(retryContext.PreviousRetryCount - 1);
}
