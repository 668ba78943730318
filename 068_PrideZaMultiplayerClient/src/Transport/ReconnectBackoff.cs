namespace PrideZa.Multiplayer.Client.Transport;

/// <summary>
/// Schedule for the hub's automatic reconnect. Fast first tries then a capped back-off; the SignalR policy itself
/// ENDLESSLY retries (see <see cref="UnboundedRetryPolicy"/>) so the transport can never be abandoned after a fixed
/// number of attempts -- the diff-tail catch-up on reconnect recovers anything missed during the outage.
/// </summary>
public static class ReconnectBackoff
{
    private static readonly TimeSpan[] Schedule =
    {
        TimeSpan.FromSeconds(2),
        TimeSpan.FromSeconds(5),
        TimeSpan.FromSeconds(10),
        TimeSpan.FromSeconds(30),
    };

    /// <summary>
    /// The attempt is clamped into the schedule: negative or 0 gives 2s, 1 gives 5s, 2 gives 10s,
    /// and 3 or more gives 30s.
    /// </summary>
    public static TimeSpan Delay(long attempt) => Schedule[Math.Min(Math.Max(attempt, 0), Schedule.Length - 1)];
}
