namespace PrideZa.Common.Renderer.Wpf;

using PrideZa.Common.Renderer.Core;

/// <summary>
/// Failed attempts to hand a frame to WPF, lasting <see cref="ReportAfter"/> without a frame
/// shown in between, are reported once. A single failure, for example while a device is being
/// replaced, is not reported.
/// </summary>
internal sealed class HandOffWatch(TimeProvider time)
{
    public static readonly TimeSpan ReportAfter = TimeSpan.FromSeconds(30);

    // The longest pause between failed attempts that still counts as the same outage.
    public static readonly TimeSpan MaxGap = TimeSpan.FromSeconds(5);

    private readonly TimeProvider _time = time;

    // Both the timestamps and the flags: a clock may start anywhere, so a timestamp is no sign
    // that anything happened.
    private bool _failing;
    private long _firstFailure;
    private long _lastFailure;
    private bool _reported;

    /// <summary>
    /// A bridge without a device for its adapter is not an outage.
    /// </summary>
    public Exception? DeviceNotMade(Exception? error)
    {
        // IsUnavailable is false for a null error, which therefore counts as an outage.
        return D3D9ExBridge.IsUnavailable(error!)
            ? null
            : Failed("making the bridge's device again", error);
    }

    public Exception? Failed(string step, Exception? error)
    {
        long now = _time.GetTimestamp();
        // Failures more than MaxGap apart start a new outage. Failures every 250 ms continue one
        // outage, but a 6 s pause restarts the count.
        bool sameOutage = _failing && _time.GetElapsedTime(_lastFailure, now) <= MaxGap;
        if (!sameOutage)
        {
            _failing = true;
            _firstFailure = now;
        }

        _lastFailure = now;
        // For example, with failures every 250 ms, the report is made on the attempt at 30 s.
        if (_reported || _time.GetElapsedTime(_firstFailure, now) < ReportAfter)
        {
            return null;
        }

        _reported = true;
        return new InvalidOperationException(
            $"No frame of the view reached WPF for {ReportAfter.TotalSeconds:0} s; the last try failed at {step}.",
            error);
    }

    /// <summary>
    /// A shown frame ends the outage. _reported stays set, so later outages are not reported.
    /// </summary>
    public void Shown() => _failing = false;
}
