using System.Drawing;
using PrideZa.Common.Presentation3D.Labels;

namespace PrideZa.Common.EyeshotRenderer.Core
{
    /// <summary>
    /// One screen-space segment of a leader line.
    /// </summary>
    internal readonly record struct LeaderSegment(PointF Start, PointF End);

    /// <summary>
    /// The whole screen-space description of one leader label once its line has been
    /// dragged away from the member. Produced by <see cref="Create"/> and immutable.
    /// </summary>
    /// <remarks>
    /// Deliberately free of Eyeshot, GDI+ text and view state - it is a pure
    /// function of the label, the anchor on screen and two numbers.
    /// </remarks>
    internal sealed record LeaderLabelLayout(Point TextOrigin, IReadOnlyList<LeaderSegment> Segments)
    {
        /// <summary>
        /// The size of one label's text box, rebuilt from the size of the text as drawn.
        /// </summary>
        public static SizeF LegacyTextSize(SizeF drawnBox, float scale) => new(
            drawnBox.Width + (LegacyExtraWidth * scale), drawnBox.Height - (LegacyHeightTrim * scale));

        /// <summary>
        /// For example, a drawn box of 100×20 at scale 2 becomes 106×16.
        /// </summary>
        private const float LegacyExtraWidth = 3f;
        private const float LegacyHeightTrim = 2f;

        /// <summary>
        /// Where the label lands and the polyline that runs from the member to the label,
        /// for a label dragged to <paramref name="label"/>'s offset.
        /// </summary>
        /// <param name="anchor">Where the member's geometry is on screen.</param>
        /// <param name="drawnBox">The on-screen size of the label's text box at default placement.</param>
        /// <param name="weldExtension">Length of the shelf before a weld symbol, before scaling.</param>
        /// <param name="scale">The factor applied to offsets, extension and the fixed margins.</param>
        public static LeaderLabelLayout Create(
            PointF anchor, LeaderLabel label, SizeF drawnBox, float weldExtension, float scale)
        {
            // The offsets are scaled before they are added to the anchor, and the origin is
            // rounded once. MathF.Round is round-half-to-even.
            float dx = (float)label.OffsetX * scale;
            float dy = (float)label.OffsetY * scale;
            // For example, anchor.X 10.3 plus dx 0.2 gives 10.5, which rounds to 10, while 11.5
            // rounds to 12.
            Point origin = new(
                (int)MathF.Round(anchor.X + dx),
                (int)MathF.Round(anchor.Y + dy));

            // Checked on the scaled offsets, so a zero scale also gives a bare origin with no
            // leader.
            if (dx == 0 && dy == 0)
            {
                return new LeaderLabelLayout(origin, System.Array.Empty<LeaderSegment>());
            }

            var text = LegacyTextSize(drawnBox, scale);

            IReadOnlyList<LeaderSegment> segments = label.Kind == LeaderLabelKind.Weld
                ? WeldSegments(anchor, origin, dx, text, weldExtension * scale, label.Symbol, scale)
                : PlainSegments(anchor, origin, dx, dy, text, scale);

            // Only the segments are shifted; TextOrigin keeps the rounded position.
            return new LeaderLabelLayout(origin, ShiftOntoLegacyPixels(segments, scale));
        }

        /// <summary>
        /// Shifts every segment by half of <paramref name="scale"/> when the scale is above 1,
        /// so that strokes land on device pixels rather than straddling two of them.
        /// </summary>
        private static LeaderSegment[] ShiftOntoLegacyPixels(
            IReadOnlyList<LeaderSegment> segments, float scale)
        {
            // Scale 2 shifts by 1, and any scale of 1 or less leaves the segments unchanged.
            float shift = scale > 1f ? scale / 2f : 0f;
            return segments
                .Select(s => new LeaderSegment(
                    new PointF(s.Start.X + shift, s.Start.Y + shift),
                    new PointF(s.End.X + shift, s.End.Y + shift)))
                .ToArray();
        }

        /// <summary>
        /// A plain label: a line from the anchor to a corner of the box, then the four
        /// edges of the box around the text.
        /// </summary>
        private static LeaderSegment[] PlainSegments(
            PointF anchor, Point origin, float offsetX, float offsetY, SizeF text, float scale)
        {
            // With origin (100,50), text 106×16 and scale 2, the box is l 98, b 48, r 202, t 70.
            float l = origin.X - scale;
            float b = origin.Y - scale;
            float r = origin.X + text.Width - (2 * scale);
            float t = origin.Y + text.Height + (2 * scale);

            // The leader goes to the right edge once the label is dragged left by more than half
            // its text width, e.g. offsetX -60 against width 106. Otherwise it ends at origin.X,
            // not at the left edge l.
            float elbowX = offsetX < 0 && (2 * Math.Abs(offsetX)) > text.Width ? r : origin.X;
            // A negative offsetY ends the leader on the t edge instead of at origin.Y.
            float elbowY = offsetY < 0 ? t : origin.Y;

            return
            [
                new LeaderSegment(anchor, new PointF(elbowX, elbowY)),
                new LeaderSegment(new PointF(l, b), new PointF(l, t)),
                new LeaderSegment(new PointF(l, t), new PointF(r, t)),
                new LeaderSegment(new PointF(r, t), new PointF(r, b)),
                new LeaderSegment(new PointF(r, b), new PointF(l, b)),
            ];
        }

        /// <summary>
        /// A weld label: a leader to a shelf carrying the text, with the weld symbol
        /// drawn at the end of the text.
        /// </summary>
        private static List<LeaderSegment> WeldSegments(
            PointF anchor, Point origin, float offsetX, SizeF text, float extension,
            WeldLeaderSymbol symbol, float scale)
        {
            float height = text.Height;
            float shelfY = origin.Y - scale;                           // legacy `originY - 1`
            // The shelf holds the text, a symbol as wide as the text is high, and the extension.
            // Width 106, height 16 and extension 20 give 142.
            float baseX = text.Width + extension + height;             // length of the shelf
            float endX = origin.X + baseX;                             // where the shelf runs on

            // With a 142 shelf, the leader moves to endX once offsetX drops below -71.
            bool flipped = offsetX < 0 && (2 * Math.Abs(offsetX)) > baseX;

            List<LeaderSegment> segments =
            [
                // The leader meets the far end of the shelf when the label is dragged
                // far enough to the left.
                new LeaderSegment(anchor, new PointF(flipped ? endX : origin.X, shelfY)),
                new LeaderSegment(new PointF(origin.X, shelfY), new PointF(endX, shelfY)),
            ];

            float apexX = origin.X + text.Width;   // left corner of the symbols
            float apexY = origin.Y + height - scale;

            // Site symbols return early, so they never get a triangle base or a second triangle.
            if (symbol == WeldLeaderSymbol.Site)
            {
                // Two sides of the symbol, without a base.
                segments.Add(new LeaderSegment(new PointF(apexX, apexY), new PointF(apexX, shelfY)));
                segments.Add(new LeaderSegment(new PointF(apexX, shelfY), new PointF(apexX + height, apexY)));
                return segments;
            }

            // A closed triangle below the shelf, and for a field weld a second one above it.
            AddTriangle(segments, apexX, shelfY, apexY, height);

            // Any other symbol value gets only the triangle below the shelf.
            if (symbol == WeldLeaderSymbol.Field)
            {
                // Mirror of the first triangle, with its apex height plus scale above origin.Y.
                AddTriangle(segments, apexX, shelfY, origin.Y - height - scale, height);
            }

            return segments;
        }

        /// <summary>
        /// One weld symbol: a side from the shelf to the apex, one from the apex back to the shelf, and the base.
        /// </summary>
        private static void AddTriangle(List<LeaderSegment> segments, float x, float baseY, float apexY, float width)
        {
            // The width passed in is the text height, so the symbol grows with the text.
            segments.Add(new LeaderSegment(new PointF(x, baseY), new PointF(x, apexY)));
            segments.Add(new LeaderSegment(new PointF(x, apexY), new PointF(x + width, baseY)));
            segments.Add(new LeaderSegment(new PointF(x + width, baseY), new PointF(x, baseY)));
        }
    }
}
