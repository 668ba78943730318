namespace PrideZa.Common.Renderer.Wpf;

using System.Threading;
using PrideZa.Common.Renderer.Core;

/// <summary>
/// Reports once when an unavailable state has lasted <see cref="ReportAfter"/> without becoming
/// available again. The waiting runs on the injected clock.
/// </summary>
internal sealed class FrontBufferWatch
{
    public static readonly TimeSpan ReportAfter = TimeSpan.FromSeconds(30);

    private readonly Lock _gate = new();
    private readonly TimeProvider _time;
    private readonly Action _report;

    private ITimer? _timer;
    private bool _reported;

    public FrontBufferWatch(TimeProvider time, Action report)
    {
        _time = time;
        _report = report;
    }

    /// <summary>
    /// A change that comes back before <see cref="ReportAfter"/> cancels the pending report.
    /// </summary>
    public void Changed(bool available)
    {
        using var _ = _gate.EnterScope();
        // Every change cancels the timer that was running.
        _timer?.Dispose();
        // No timer runs while the state is available or once a report has been made, so the report
        // happens at most once.
        _timer = available || _reported ? null : _time.CreateTimer(_ => Report(), null, ReportAfter, Timeout.InfiniteTimeSpan);
    }

    private void Report()
    {
        using (_gate.EnterScope())
        {
            // Set under the lock before reporting, so later changes start no new timer.
            _reported = true;
        }

        // Called outside the lock.
        _report();
    }
}
