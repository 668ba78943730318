namespace PrideZa.Common.Renderer.Core;

/// <summary>Which label slots were shown by the last placement, kept between frames.</summary>
public sealed class LabelPlacementState
{
    private ulong[] _shown = [];
    private ulong[] _shownNext = [];
    private long _placedAfter;

    /// <summary>Whether the label in a slot was shown by the last placement and has not been added again since.</summary>
    internal bool WasShown(SceneLabels labels, int slot) =>
        slot >> 6 < _shown.Length && (_shown[slot >> 6] & (1ul << slot)) != 0
        && !(labels.AddedAt(slot) > _placedAfter);

    /// <summary>Starts a new set of shown slots, reusing the buffer when it is large enough.</summary>
    internal void BeginShown(int slotCount)
    {
        // Rounds up to whole 64-bit words, so 64 slots take one word and 65 take two.
        var words = (slotCount + 63) >> 6;
        if (_shownNext.Length < words)
            _shownNext = new ulong[words];
        // A reused buffer may still hold bits from an earlier placement, so it is cleared before
        // any slot is marked.
        _shownNext.AsSpan().Clear();
    }

    /// <summary>
    /// C# masks a ulong shift count to its low six bits, so slot 70 sets bit 6 of word 1.
    /// BeginShown must have been called with more slots than this one.
    /// </summary>
    internal void MarkShown(int slot) => _shownNext[slot >> 6] |= 1ul << slot;

    /// <summary>Makes the new set the current one and remembers how far the labels had been applied.</summary>
    internal void EndShown(SceneLabels labels)
    {
        (_shown, _shownNext) = (_shownNext, _shown);
        _placedAfter = labels.Applied;
    }
}
