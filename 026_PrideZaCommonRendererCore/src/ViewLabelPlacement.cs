using System.Diagnostics;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// One view's label placement, run on the thread pool while the view draws its geometry: <see cref="Start"/> sets it
/// going, <see cref="Finish"/> waits for the labels placed, and <see cref="Abandon"/> lets go of a placement whose frame
/// was not drawn. What was shown is kept between frames, so labels hold their place.
/// </summary>
public sealed class ViewLabelPlacement : IDisposable
{
    private readonly LabelPlacement _placement = new();
    private readonly LabelPlacementState _state = new();
    private readonly List<PlacedLabel> _placed = new();
    private Task? _running;

    /// <summary>How long the last finished placement took.</summary>
    public double Milliseconds { get; private set; }

    /// <summary>
    /// Starts placing the labels of <paramref name="labels"/> for <paramref name="view"/>. The labels must not change
    /// until <see cref="Finish"/> or <see cref="Abandon"/>; a placement still running is abandoned first.
    /// </summary>
    public void Start(SceneLabels labels, in LabelView view)
    {
        ArgumentNullException.ThrowIfNull(labels);
        Abandon();
        LabelView frame = view;
        _running = Task.Run(() =>
        {
            long started = Stopwatch.GetTimestamp();
            _placed.Clear();
            _placement.Place(labels, in frame, _state, _placed);
            Milliseconds = Stopwatch.GetElapsedTime(started).TotalMilliseconds;
        });
    }

    /// <summary>Waits for the placement <see cref="Start"/> began and returns the labels placed, drawn in list order.</summary>
    /// <exception cref="InvalidOperationException">No placement was started.</exception>
    public List<PlacedLabel> Finish()
    {
        Task running = _running ?? throw new InvalidOperationException("No label placement was started.");
        _running = null;
        running.GetAwaiter().GetResult();
        return _placed;
    }

    /// <summary>Waits for a placement still running, if any, and drops what it placed or threw.</summary>
    public void Abandon()
    {
        Task? running = _running;
        _running = null;
        if (running is null)
        {
            return;
        }

        try
        {
            running.Wait();
        }
        catch (AggregateException)
        {
            // The frame this placement was for is not drawn, so neither its labels nor its failure reach anyone.
        }
    }

    /// <summary>Abandons a placement still running.</summary>
    public void Dispose() => Abandon();
}
