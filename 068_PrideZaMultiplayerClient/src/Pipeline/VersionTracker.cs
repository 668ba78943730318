namespace PrideZa.Multiplayer.Client.Pipeline;

/// <summary>
/// Tracks the highest server version that has been applied, so catch-up pulls and live pushes can be
/// ordered and deduplicated.
/// </summary>
public sealed class VersionTracker
{
    private readonly object _gate = new();
    /// <summary>
    /// Starts at 0, so the first expected version is 1.
    /// </summary>
    private long _lastAppliedVersion;

    /// <summary>Highest server version observed so far.</summary>
    public long LastAppliedVersion
    {
        get { lock (_gate) { return _lastAppliedVersion; } }
    }

    /// <summary>Version the next consecutive operation must use.</summary>
    public long NextExpectedVersion
    {
        get { lock (_gate) { return _lastAppliedVersion + 1; } }
    }

    /// <summary>
    /// Records an applied version; only moves forward, so out of order push-vs-pull delivery cannot
    /// rewind tracking state.
    /// </summary>
    public void Observe(long version)
    {
        lock (_gate)
        {
            // Lower or equal versions are ignored. For example, at 7, Observe(5) leaves 7.
            if (version > _lastAppliedVersion)
            {
                _lastAppliedVersion = version;
            }
        }
    }

    /// <summary>Rewinds tracking to <paramref name="baselineVersion"/> before a catch-up replay; moves backwards too.</summary>
    public void Reset(long baselineVersion)
    {
        lock (_gate)
        {
            // There is no check here. For example, Reset(3) from 7 makes the next expected version
            // 4.
            _lastAppliedVersion = baselineVersion;
        }
    }
}
