using System.Numerics;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// One segment of an <see cref="OutlineContour"/>: a straight line, or a cubic Bézier with its two
/// off-curve (control) points. Control points are stored verbatim as given; <see cref="DistanceField"/>
/// reads them only for a curved segment.
/// </summary>
internal readonly record struct OutlineSegment(Vector2 Control1, Vector2 Control2, Vector2 End, bool Curved)
{
    /// <summary>
    /// Used for a curved segment only; ignored for a straight one.
    /// </summary>
    public Vector2 Control1 { get; init; } = Control1;

    /// <summary>
    /// Used for a curved segment only; ignored for a straight one.
    /// </summary>
    public Vector2 Control2 { get; init; } = Control2;

    /// <summary>
    /// A segment starts where the previous one ended, or at the contour's start, so only its end is
    /// stored.
    /// </summary>
    public Vector2 End { get; init; } = End;

    /// <summary>
    /// When false, only End is read. Line fills both control slots with end.
    /// </summary>
    public bool Curved { get; init; } = Curved;

    /// <summary>
    /// The straight segment ending at <paramref name="end"/>, with no off-curve points of its own.
    /// </summary>
    public static OutlineSegment Line(Vector2 end) => new(end, end, end, false);

    /// <summary>
    /// The cubic Bézier segment ending at <paramref name="end"/>, bending towards
    /// <paramref name="control1"/> and <paramref name="control2"/>.
    /// </summary>
    public static OutlineSegment Cubic(Vector2 control1, Vector2 control2, Vector2 end) => new(control1, control2, end, true);
}
