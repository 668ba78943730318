using System.Numerics;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// The contours' multi-channel signed distance field, in the manner of msdfgen. The edges between a
/// contour's corners are coloured, and each of the red, green and blue channels holds the
/// pseudo-distance to the edges of its own colour. Alpha holds the true signed distance.
/// </summary>
internal static class DistanceField
{
    private const int Red = 1, Green = 2, Blue = 4;
    private const int Cyan = Green | Blue, Magenta = Red | Blue, Yellow = Red | Green, White = Red | Green | Blue;
    /// <summary>
    /// The sine of 3 radians, about 0.141. Unit tangents whose cross product exceeds it meet at a
    /// corner, which is a turn of more than about 8 degrees.
    /// </summary>
    private static readonly float CornerSine = MathF.Sin(3f);

    /// <summary>
    /// Fills <paramref name="rgba"/>, which holds <paramref name="width"/> × <paramref name="height"/>
    /// texels of four bytes each. The first texel starts at <paramref name="origin"/>, and
    /// <paramref name="texelsPerUnit"/> texels make one outline unit. <paramref name="range"/> is the
    /// distance, in texels, that maps to either end of a byte.
    /// </summary>
    public static void Write(IReadOnlyList<OutlineContour> outline, Vector2 origin, float texelsPerUnit,
                             float range, int width, int height, Span<byte> rgba)
    {
        // Contours with no area are dropped. The fill pieces are built before any contour is
        // reversed, because reversing one would change the nonzero winding that Inside counts.
        var fills = outline.Select(EdgesOf).Where(EnclosesArea).ToList();
        var filled = Pieces(fills.SelectMany(contour => contour).ToList(), texelsPerUnit);
        var edges = new List<Edge>();
        List<Piece> all;
        float[] nearest;
        float[] nearestAt;

        foreach (var contour in fills)
        {
            TurnFilledSideLeft(contour, filled, texelsPerUnit);
            Colour(contour);
            edges.AddRange(contour);
        }

        // The pieces are rebuilt after the reversals so that each piece's edge index and parameter
        // range match the final edges list.
        all = Pieces(edges, texelsPerUnit);
        nearest = new float[edges.Count];
        nearestAt = new float[edges.Count];
        for (var y = 0; y < height; y++)
            for (var x = 0; x < width; x++)
            {
                // Samples the texel's centre.
                var point = origin + new Vector2(x + 0.5f, y + 0.5f) / texelsPerUnit;
                Nearest(all, point, nearest, nearestAt);
                // Min throws on an empty array. With no edges, the texel is outside and encodes as
                // 0 in every channel.
                var trueDistance = edges.Count == 0 ? float.MaxValue : MathF.Sqrt(nearest.Min());
                var inside = Inside(filled, point) ? trueDistance : -trueDistance;
                // Texels are row-major, four bytes each, so rgba needs at least width × height × 4
                // bytes.
                var index = (y * width + x) * 4;
                rgba[index] = Encode(Channel(edges, Red, point, nearest, nearestAt, inside) * texelsPerUnit, range);
                rgba[index + 1] = Encode(Channel(edges, Green, point, nearest, nearestAt, inside) * texelsPerUnit, range);
                rgba[index + 2] = Encode(Channel(edges, Blue, point, nearest, nearestAt, inside) * texelsPerUnit, range);
                // With range 4, a point 2 texels inside gives 255 × (0.5 + 2/8) = 191.25, which
                // rounds to 191.
                rgba[index + 3] = Encode(inside * texelsPerUnit, range);
            }
    }

    /// <summary>A texel's distance, in texels, as the byte that encodes <paramref name="texels"/> — the
    /// middle of a byte is zero distance, so the byte spans distances up to ±<paramref name="range"/>.</summary>
    private static byte Encode(float texels, float range) =>
        (byte)MathF.Round(255f * Math.Clamp(0.5f + texels / (2f * range), 0f, 1f));

    /// <summary>
    /// The pseudo-distance to the nearest edge that carries <paramref name="channel"/>. Among edges at
    /// about the same distance, the one whose tangent is least parallel to the direction to the point
    /// wins. With no such edge, <paramref name="trueDistance"/> is used.
    /// </summary>
    private static float Channel(List<Edge> edges, int channel, Vector2 point, float[] nearest, float[] nearestAt, float trueDistance)
    {
        var winner = -1;
        var winnerDistance = float.MaxValue;
        var winnerParallel = float.MaxValue;
        for (var i = 0; i < edges.Count; i++)
        {
            // Distances are squared here. Edges within a millionth of the current winner still
            // compete on the parallel test.
            if ((edges[i].Colour & channel) == 0 || nearest[i] > winnerDistance * 1.000001f) continue;
            var edge = edges[i];
            var parallel = MathF.Abs(Vector2.Dot(edge.Tangent(nearestAt[i]), Direction(point - edge.Point(nearestAt[i]))));
            if (nearest[i] < winnerDistance * 0.999999f || parallel < winnerParallel)
            {
                winner = i;
                // Min keeps a near-tie from raising the winning distance, so the tolerance band
                // cannot creep outwards.
                winnerDistance = MathF.Min(winnerDistance, nearest[i]);
                winnerParallel = parallel;
            }
        }

        return winner < 0 ? trueDistance : edges[winner].PseudoDistance(point, nearestAt[winner], MathF.Sqrt(nearest[winner]));
    }

    /// <summary>
    /// The squared distance to every edge's nearest point, by testing each piece of each edge and
    /// keeping, per edge, the smallest, along with the curve parameter at which it lies. Writes into
    /// <paramref name="nearest"/> and <paramref name="nearestAt"/>, which have to be as long as the
    /// number of edges.
    /// </summary>
    private static void Nearest(List<Piece> pieces, Vector2 point, float[] nearest, float[] nearestAt)
    {
        Array.Fill(nearest, float.MaxValue);
        foreach (var piece in pieces)
        {
            // Pieces has already dropped zero-length pieces, so LengthSquared is never zero here.
            var projection = Math.Clamp(Vector2.Dot(point - piece.From, piece.Along) / piece.LengthSquared, 0f, 1f);
            // Uses To itself rather than From + Along, which can differ from it by rounding.
            var on = projection >= 1f ? piece.To : piece.From + piece.Along * projection;
            var squared = Vector2.DistanceSquared(point, on);
            if (squared < nearest[piece.Edge])
            {
                nearest[piece.Edge] = squared;
                // This is linear within the piece. For the second of four pieces (0.25 to 0.5), a
                // projection of 0.5 gives t = 0.375.
                nearestAt[piece.Edge] = piece.FromT + (piece.ToT - piece.FromT) * projection;
            }
        }
    }

    /// <summary>
    /// Whether <paramref name="point"/> is inside the filled contours, by the nonzero winding rule:
    /// each piece that crosses the ray from the point towards +x counts one up or one down, depending
    /// on the direction it crosses in.
    /// </summary>
    private static bool Inside(List<Piece> pieces, Vector2 point)
    {
        var crossings = 0;
        foreach (var piece in pieces)
        {
            var end = piece.To.Y;
            var cross = piece.Along.X * (point.Y - piece.From.Y) - (point.X - piece.From.X) * piece.Along.Y;
            // Counts upward pieces with From.Y ≤ y < To.Y and the point on their left, and
            // downward ones the other way round. The half-open bound keeps a shared vertex from
            // counting twice.
            if (piece.From.Y <= point.Y)
            {
                if (end > point.Y && cross > 0f) crossings++;
            }
            else if (end <= point.Y && cross < 0f) crossings--;
        }

        return crossings != 0;
    }

    /// <summary>
    /// Every straight-line piece of the edges, a curve split into as many pieces as its control
    /// polygon is long in texels, between 4 and 256.
    /// </summary>
    private static List<Piece> Pieces(List<Edge> edges, float texelsPerUnit)
    {
        var pieces = new List<Piece>();
        for (var edge = 0; edge < edges.Count; edge++)
        {
            var count = PieceCount(edges[edge], texelsPerUnit);
            var from = edges[edge].P0;
            for (var i = 1; i <= count; i++)
            {
                var t = i / (float)count;
                var to = edges[edge].Point(t);
                var along = to - from;
                // An edge whose pieces are all zero-length gets no pieces, and its nearest
                // distance stays at MaxValue.
                if (along.LengthSquared() > 0f) pieces.Add(new Piece(from, along, along.LengthSquared(), edge, (i - 1) / (float)count, t, to));
                from = to;
            }
        }

        return pieces;
    }

    /// <summary>
    /// A control polygon 10 units long at 2 texels per unit gives 20 pieces. A straight edge is
    /// always one piece.
    /// </summary>
    private static int PieceCount(Edge edge, float texelsPerUnit) =>
        edge.Curved ? Math.Clamp((int)MathF.Ceiling(edge.ControlLength * texelsPerUnit), 4, 256) : 1;

    /// <summary>
    /// Reverses the contour unless a point just left of its first piece lies inside the fill, so that
    /// every contour has its filled side on its left.
    /// </summary>
    private static void TurnFilledSideLeft(List<Edge> contour, List<Piece> fill, float texelsPerUnit)
    {
        var first = contour[0];
        // This is the chord of the first piece, so the probe point lies beside a piece that Inside
        // itself tests.
        var tangent = first.Point(1f / PieceCount(first, texelsPerUnit)) - first.P0;
        // Offsets the chord's midpoint by a thousandth of its length, rotated a quarter turn
        // anticlockwise.
        var leftOfFirst = first.P0 + tangent / 2f + new Vector2(-tangent.Y, tangent.X) * 1e-3f;
        if (Inside(fill, leftOfFirst)) return;

        contour.Reverse();
        // Each edge is reversed too, so that every edge's P0 still meets the previous edge's P3.
        for (var i = 0; i < contour.Count; i++) contour[i] = contour[i].Reversed();
    }

    /// <summary>
    /// Whether a contour encloses any area: twice its signed area, taken over its edges' control
    /// polygons, has to exceed a small fraction of the squared length of those polygons.
    /// </summary>
    private static bool EnclosesArea(List<Edge> contour)
    {
        if (contour.Count == 0) return false;
        var origin = contour[0].P0;
        var doubleArea = 0f;
        var perimeter = 0f;
        foreach (var edge in contour)
        {
            // The shoelace sum over the control polygon, taken relative to the first point to keep
            // the products small.
            doubleArea += Cross(edge.P0 - origin, edge.P1 - origin) + Cross(edge.P1 - origin, edge.P2 - origin) + Cross(edge.P2 - origin, edge.P3 - origin);
            perimeter += edge.ControlLength;
        }

        // The test is scale-free. A unit square has twice its area equal to 2 against a threshold
        // of 1.6e-5.
        return MathF.Abs(doubleArea) > 1e-6f * perimeter * perimeter;
    }

    private static List<Edge> EdgesOf(OutlineContour contour)
    {
        var edges = new List<Edge>();
        var from = contour.Start;
        foreach (var segment in contour.Segments)
        {
            // A straight edge puts its controls at its ends, so its ControlLength is its length.
            var edge = new Edge(from, segment.Curved ? segment.Control1 : from, segment.Curved ? segment.Control2 : segment.End, segment.End, segment.Curved);
            if (edge.ControlLength > 0f) edges.Add(edge);
            from = segment.End;
        }

        // An open contour is closed with a straight edge back to its start.
        if (from != contour.Start) edges.Add(new Edge(from, from, contour.Start, contour.Start, false));
        return edges;
    }

    /// <summary>
    /// Colours a contour's edges between its corners — where the tangents of consecutive edges turn
    /// back or turn by more than <c>CornerSine</c> — alternately cyan and magenta, the last stripe
    /// yellow when the number of corners is odd. With fewer than two corners the edges stay white.
    /// </summary>
    private static void Colour(List<Edge> contour)
    {
        var corners = new List<int>();
        for (var i = 0; i < contour.Count; i++)
        {
            var a = contour[(i + contour.Count - 1) % contour.Count].Tangent(1);
            var b = contour[i].Tangent(0);
            // A dot product at or below zero catches turns of 90 degrees or more, including
            // reversals, where the cross product is near zero.
            if (Vector2.Dot(a, b) <= 0f || MathF.Abs(Cross(a, b)) > CornerSine) corners.Add(i);
        }

        // One corner alone, as in a teardrop, leaves the contour white.
        if (corners.Count < 2) return;
        var stripe = -1;
        for (var i = 0; i < contour.Count; i++)
        {
            var at = (corners[0] + i) % contour.Count;
            if (corners.Contains(at)) stripe++;
            var colour = stripe % 2 == 0 ? Cyan : Magenta;
            // With an odd count the last stripe would be cyan beside the first one. Yellow keeps
            // neighbouring stripes sharing exactly one channel.
            if (corners.Count % 2 == 1 && stripe == corners.Count - 1) colour = Yellow;
            // Edge is a struct, so the recoloured copy has to be stored back in the list.
            var edge = contour[at] with { Colour = colour };
            contour[at] = edge;
        }
    }

    private static float Cross(Vector2 a, Vector2 b) => a.X * b.Y - a.Y * b.X;

    private static Vector2 Direction(Vector2 v) => v.LengthSquared() > 0f ? Vector2.Normalize(v) : Vector2.Zero;

    /// <summary>A straight piece of an edge, with the edge's index and the range of the edge's
    /// parameter that it covers.</summary>
    private readonly record struct Piece(Vector2 From, Vector2 Along, float LengthSquared, int Edge, float FromT, float ToT, Vector2 To);

    private readonly record struct Edge(Vector2 P0, Vector2 P1, Vector2 P2, Vector2 P3, bool Curved)
    {
        public int Colour { get; init; } = White;

        public float ControlLength => Vector2.Distance(P0, P1) + Vector2.Distance(P1, P2) + Vector2.Distance(P2, P3);

        public Vector2 Point(float t) => Curved
            ? (1f - t) * (1f - t) * (1f - t) * P0 + 3f * (1f - t) * (1f - t) * t * P1 + 3f * (1f - t) * t * t * P2 + t * t * t * P3
            : Vector2.Lerp(P0, P3, t);

        public Vector2 Tangent(float t)
        {
            if (!Curved) return Direction(P3 - P0);

            var tangent = 3f * (1f - t) * (1f - t) * (P1 - P0) + 6f * (1f - t) * t * (P2 - P1) + 3f * t * t * (P3 - P2);
            if (tangent.LengthSquared() > 1e-12f) return Vector2.Normalize(tangent);

            // When a control point coincides with the end, the derivative vanishes there and the
            // direction to the next distinct point is used instead.
            return t < 0.5f ? Direction(P2 != P0 ? P2 - P0 : P3 - P0) : Direction(P3 != P1 ? P3 - P1 : P3 - P0);
        }

        public Edge Reversed() => this with { P0 = P3, P1 = P2, P2 = P1, P3 = P0 };

        /// <summary>
        /// The signed pseudo-distance from <paramref name="point"/> to the edge. Past either end it is
        /// measured perpendicular to the end's tangent extended; otherwise it is
        /// <paramref name="distance"/>, signed by the side of the edge the point lies on.
        /// </summary>
        public float PseudoDistance(Vector2 point, float t, float distance)
        {
            if (t <= 0f && Vector2.Dot(point - P0, Tangent(0)) < 0f) return Cross(Tangent(0), point - P0);
            if (t >= 1f && Vector2.Dot(point - P3, Tangent(1)) > 0f) return Cross(Tangent(1), point - P3);
            return Cross(Tangent(t), point - Point(t)) > 0f ? distance : -distance;
        }
    }
}
