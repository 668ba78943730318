/*
 * Gathers a glyph's vector outline from DirectWrite into contours, each a start point plus its
 * line and cubic segments. Of passes a private sink to GetGlyphRunOutline at em size one, with
 * zero advance and offset. DirectWrite then calls BeginFigure, AddLines or AddBeziers, and
 * EndFigure for each figure, and the sink turns each figure into one contour.
 */
using System.Numerics;
using SharpGen.Runtime;
using Vortice.Direct2D1;
using Vortice.DirectWrite;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Turns a glyph's vector outline into contours.
/// </summary>
internal static class GlyphOutline
{
    /// <summary>
    /// The outline of one glyph at an em size of one, or nothing for a glyph with no ink.
    /// </summary>
    public static IReadOnlyList<OutlineContour> Of(IDWriteFontFace face, ushort glyph)
    {
        using var sink = new Sink();
        face.GetGlyphRunOutline(
            1f, [glyph], new float[1], new GlyphOffset[1],
            isSideways: false, isRightToLeft: false, sink);
        return sink.Contours;
    }

    private sealed class Sink : CallbackBase, ID2D1SimplifiedGeometrySink
    {
        private readonly List<OutlineSegment> _segments = new();
        private Vector2 _start;

        public List<OutlineContour> Contours { get; } = new();

        /// <summary>
        /// Fill mode and segment flags are ignored, so the contours carry no fill rule or
        /// per-segment flags.
        /// </summary>
        public void SetFillMode(FillMode fillMode) { }

        public void SetSegmentFlags(PathSegment vertexFlags) { }

        public void BeginFigure(Vector2 startPoint, FigureBegin figureBegin)
        {
            _start = startPoint;
            // The segment list is reused across figures, so it is emptied here to start each
            // contour fresh.
            _segments.Clear();
        }

        public void AddLines(Vector2[] points)
        {
            foreach (var p in points)
            {
                _segments.Add(OutlineSegment.Line(p));
            }
        }

        public void AddBeziers(BezierSegment[] beziers)
        {
            foreach (var b in beziers)
            {
                _segments.Add(OutlineSegment.Cubic(b.Point1, b.Point2, b.Point3));
            }
        }

        public void EndFigure(FigureEnd figureEnd)
        {
            // ToArray copies the segments, so clearing the list for the next figure leaves this
            // contour intact.
            Contours.Add(new OutlineContour(_start, _segments.ToArray()));
        }

        public void Close() { }
    }
}
