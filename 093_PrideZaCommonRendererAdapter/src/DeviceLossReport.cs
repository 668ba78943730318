/*
 * Tracks one lost GPU device under a single lock. Lost records the reason and a timestamp and arms
 * a one-shot timer. Recovered clears the lost flag and reports the time since the latest Lost. The
 * timer's callback reports the reason only if the device is still lost when it fires.
 */
namespace PrideZa.Common.Renderer.Adapter;

/// <summary>A lost GPU device turned into signals: <see cref="Recovered"/> tells how long it was gone,
/// and a device still lost after <see cref="NotBackAfter"/> is reported as not back.</summary>
public sealed class DeviceLossReport
{
    private readonly TimeProvider _time;
    private readonly Action<int, TimeSpan> _recovered;
    private readonly Action<int> _notBack;
    private readonly Lock _gate = new();
    private ITimer _timer;
    private bool _lost;
    private int _reason;
    private long _lostAt;

    public static readonly TimeSpan NotBackAfter = TimeSpan.FromSeconds(30);

    public DeviceLossReport(
        TimeProvider time,
        Action<int, TimeSpan> recovered,
        Action<int> notBack)
    {
        _time = time;
        _recovered = recovered;
        _notBack = notBack;
    }

    public void Lost(int reason)
    {
        lock (_gate)
        {
            // A second Lost restarts the wait, so NotBackAfter counts from the latest loss, and
            // that loss's reason replaces the earlier one.
            _timer?.Dispose();

            _lost = true;
            _reason = reason;
            _lostAt = _time.GetTimestamp();
            // An infinite period makes the timer fire once, NotBackAfter after this call.
            _timer = _time.CreateTimer(_ => NotBack(), null, NotBackAfter, Timeout.InfiniteTimeSpan);
        }
    }

    public void Recovered()
    {
        int reason;
        TimeSpan after;

        lock (_gate)
        {
            _lost = false;

            reason = _reason;
            after = _time.GetElapsedTime(_lostAt);
        }

        _recovered(reason, after);
    }

    private void NotBack()
    {
        int reason;

        lock (_gate)
        {
            if (!_lost)
                return;

            reason = _reason;
        }

        _notBack(reason);
    }
}
