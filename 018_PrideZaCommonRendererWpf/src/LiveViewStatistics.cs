namespace PrideZa.Common.Renderer.Wpf;

using System.Diagnostics;
using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Renderer.D3D11;

/// <summary>
/// One line's reading of a view since the last reading: averages over that time, and the latest
/// frame's counts and the memory in use at the moment read.
/// </summary>
public sealed class LiveViewStatistics : IDisposable
{
    private readonly D3D11Engine _engine;
    private readonly RenderView _view;
    private List<double> _shown = new();
    private ViewStats _lastRead;
    private long _since = Stopwatch.GetTimestamp();

    public LiveViewStatistics(D3D11Engine engine, RenderView view)
    {
        _engine = engine;
        _view = view;
        view.FrameShown += OnFrameShown;
    }

    /// <summary>
    /// <c>null</c> until a frame has been rendered.
    /// </summary>
    public string? Read()
    {
        TimeSpan window = Stopwatch.GetElapsedTime(_since);
        double seconds = window.TotalSeconds;
        // The window restarts even when null is returned, so the next reading covers only the time
        // since this one.
        _since = Stopwatch.GetTimestamp();
        List<double> shown = _shown;
        // Swapped for a new list, so frames shown from here on count toward the next reading.
        _shown = new List<double>();
        if (_engine.StatsOf(_view.View) is not { } now || now.Frames <= 0)
        {
            return null;
        }

        // Default until the first reading, so the first line covers everything the engine counted
        // before it.
        ViewStats before = _lastRead;
        _lastRead = now;
        return Line(before, now, shown, seconds);
    }

    public void Dispose() => _view.FrameShown -= OnFrameShown;

    internal static string Line(ViewStats before, ViewStats now, IReadOnlyList<double> shown, double seconds)
    {
        // These are frames rendered in the window. For example, submit and complete totals that
        // rise by 120 ms over 10 frames give a render time of 12.00 ms.
        long frames = now.Frames - before.Frames;
        FrameTiming last = now.LastFrame;

        // With no frame rendered since the last reading, the latest frame's numbers are shown
        // instead of zeros.
        (double submit, double round, double cull, double label) = frames <= 0
            ? (last.SubmitMilliseconds + last.CompleteMilliseconds, last.SinceRoundStartMilliseconds, last.CullMilliseconds, last.LabelMilliseconds)
            : ((now.TotalSubmitMilliseconds - before.TotalSubmitMilliseconds + now.TotalCompleteMilliseconds - before.TotalCompleteMilliseconds) / frames,
               (now.TotalSinceRoundStartMilliseconds - before.TotalSinceRoundStartMilliseconds) / frames,
               (now.TotalCullMilliseconds - before.TotalCullMilliseconds) / frames,
               (now.TotalLabelMilliseconds - before.TotalLabelMilliseconds) / frames);
        // Average UI time per shown frame, or 0 when no frame was shown.
        double ui = shown.Count > 0 ? shown.Average() : 0;
        // The fps figure counts frames shown, not rendered: 30 shows in 0.5 s read as 60.0 fps.
        // Memory is in units of 1048576 bytes, so 52428800 bytes read as 50.0 MB.
        return $"{shown.Count / seconds,5:N1} fps  render {submit,6:N2} ms  round {round,6:N2} ms  UI {ui,5:N2} ms  {last.DrawCalls:N0} draws  {last.InstancesDrawn:N0} drawn  {last.InstancesCulled:N0} culled  cull {cull,5:N2} ms  {last.LabelsDrawn:N0} labels {label,5:N2} ms  {now.Memory.Total / 1_048_576.0:N1} MB";
    }

    private void OnFrameShown(double uiMilliseconds) => _shown.Add(uiMilliseconds);
}
