using System.Collections.Generic;
using System.Numerics;
using System.Threading.Tasks;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// Hover detection on a pointer move, with the answer one pick behind: at most one GPU readback in
/// flight, however fast the cursor moves. A pick takes effect across at least a frame, the frame
/// the pick renders and reads back; a handler that blocked on that per move would sit on a full
/// frame for each one instead.
///
/// Input arrives at the cadence the device chooses, the answer is <em>some</em> recent position
/// and never all of them, and repeated identical answers cost the host nothing.
/// </summary>
public sealed class HoverPicker
{
    private readonly Func<Vector2, Task<IReadOnlyList<PickHit>>> _pick;

    /// <summary>
    /// This is only the latest position not yet picked. A newer move overwrites it, so positions
    /// between two picks are dropped.
    /// </summary>
    private Vector2? _wanted;
    private bool _picking;
    /// <summary>
    /// Cancel bumps this, and a pick that completes under a different value is discarded.
    /// </summary>
    private int _generation;

    private uint? _hovered;

    public HoverPicker(Func<Vector2, Task<IReadOnlyList<PickHit>>> pick)
    {
        ArgumentNullException.ThrowIfNull(pick);
        _pick = pick;
    }

    /// <summary>
    /// What is under the cursor changed. <c>null</c> is nothing; raised once per distinct answer, so
    /// the thousandth identical pick costs the subscriber nothing.
    /// </summary>
    /// <remarks>
    /// Raised on whatever context the pick completed on: whoever subscribes owns marshalling.
    /// </remarks>
    public event Action<PickHit?>? Changed;

    /// <summary>
    /// The pointer is at <paramref name="at"/>, render-target pixels with the origin top-left — what
    /// a platform view reports once divided into device pixels.
    ///
    /// Returns when this position has been superseded or the answer has landed. A caller that does
    /// not need to know may simply not await: the answer arrives through <see cref="Changed"/>.
    /// </summary>
    public async Task MoveTo(Vector2 at)
    {
        _wanted = at;
        // A loop is already running and will take this position from _wanted, so this call returns
        // at once.
        if (_picking)
            return;
        _picking = true;
        try
        {
            while (_wanted is { } next)
            {
                // This is cleared before the await so that a move arriving during the pick sets it
                // again and keeps the loop going.
                _wanted = null;
                // A cancel may land while this pick is in flight; its answer is then stale.
                var generation = _generation;
                var hits = await _pick(next);
                // The stale answer is dropped, but any position set after the cancel is still
                // picked.
                if (generation != _generation)
                    continue;
                // Only the first hit counts, and an empty list reports nothing under the cursor.
                Set(hits.Count > 0 ? hits[0] : null);
            }
        }
        finally
        {
            // This sits in finally so a throwing pick does not leave the flag set and swallow
            // every later move.
            _picking = false;
        }
    }

    /// <summary>
    /// Forget the wanted position and any answer in flight without a read; the generation is why
    /// the answer in flight is then ignored.
    /// </summary>
    public void Cancel()
    {
        _wanted = null;
        _generation++;
    }

    /// <summary>
    /// Nothing is under the cursor and nothing is in flight: what a rebuild does to the answer it
    /// invalidated. Forgetting the identity without raising <see cref="Changed"/> would dedupe the
    /// next pick as unchanged and strand it.
    /// </summary>
    public void Clear()
    {
        Cancel();
        Set(null);
    }

    private void Set(PickHit? hit)
    {
        var id = hit?.PickId;
        // Hits are compared by PickId alone, so a different hit on the same object raises nothing.
        if (id == _hovered)
            return;
        _hovered = id;
        Changed?.Invoke(hit);
    }
}
