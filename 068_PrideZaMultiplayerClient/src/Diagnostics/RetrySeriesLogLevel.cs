using Microsoft.Extensions.Logging;

namespace PrideZa.Multiplayer.Client.Diagnostics;

/// <summary>
/// Keeps a series of retried failures with the same key from flooding the log: the first failure
/// gets Warning, repeats get Information, and a success makes the next failure a Warning again.
/// </summary>
public sealed class RetrySeriesLogLevel<TKey>
{
    private readonly object _gate = new();
    private bool _failing;
    private TKey _key = default!;

    /// <summary>Records a failure of this series and returns the log level for it.</summary>
    public LogLevel Failed(TKey key)
    {
        lock (_gate)
        {
            // A repeat needs the previous call to have failed on an equal key. For example,
            // Failed(5), Failed(5), Failed(6) gives Warning, Information, Warning.
            var repeat = _failing && EqualityComparer<TKey>.Default.Equals(_key, key);
            _failing = true;
            _key = key;
            return repeat ? LogLevel.Information : LogLevel.Warning;
        }
    }

    /// <summary>Records that the series succeeded: the next failure logs as a Warning again.</summary>
    public void Reset()
    {
        lock (_gate)
        {
            _failing = false;
            // Clearing the key means a failure on any key is a Warning after a reset.
            _key = default!;
        }
    }
}
