using System;
using System.Linq;
using System.Numerics;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.D3D11;

/// <summary>
/// Builds the geometry of everything the viewport draws on top of the scene: the triad at the scene
/// origin, the fixed axes in the corner, the cube with its compass ring, its shadow and the
/// rubber-band rectangle. All of it lives in one stream of screen-space triangles.
/// </summary>
internal static partial class Overlay
{
    /// <summary>The most vertices one frame's overlay can need, so the caller can allocate it once.</summary>
    public const int Capacity = 4096;

    /// <summary>The render layer of the first compass letter.</summary>
    public const int FirstCompassLayer = 6;

    /// <summary>The render layer of the first axis letter.</summary>
    public const int FirstAxisLayer = 10;

    /// <summary>The render layer of the letter at the origin corner.</summary>
    public const int OriginLayer = 13;

    // The ring round the cube is drawn in this many segments; the compass letters are this big.
    private const int RingSegments = 48;
    private const float CompassLabelSize = 1.43f;
    private const float ShadowReach = 0.5f;
    /// <summary>
    /// Depth rises 0.5 for every 3.2 units toward the viewer from 0.5 at the cube's middle, so
    /// points within 3.2 units of the middle stay between 0 and 1. The furthest compass-letter
    /// corner is about 3.1 units out: 2.845 across, 0.715 sideways and 1 down.
    /// </summary>
    private const float OverlayReach = 3.2f;
    private const float ReferenceAxesLength = 36f;

    /// <summary>
    /// Offsets here and below are in pixels for axes 36 pixels long and are multiplied by the
    /// actual length. At length 36 a letter sits 6 pixels right of its tip and 10 above it.
    /// </summary>
    private static readonly Vector2 LetterOffset = new Vector2(6, -10) / ReferenceAxesLength;

    // The corner axes sit this many axis lengths in from the view's corner. The origin's label goes to
    // the first of these offsets that clears the axis letters.
    private const float CornerAxesInset = 1.3f;
    /// <summary>
    /// Tried in this order: right and below, left and below, left and above, then right and above
    /// the origin, with pixel Y growing downward.
    /// </summary>
    private static readonly Vector2[] OriginCorners =
    [
        new Vector2(18.8f, 15.4f) / ReferenceAxesLength,
        new Vector2(-18.8f, 15.4f) / ReferenceAxesLength,
        new Vector2(-18.8f, -19.5f) / ReferenceAxesLength,
        new Vector2(18.8f, -19.5f) / ReferenceAxesLength,
    ];

    private static readonly (Vector2 Min, Vector2 Max) LetterGlyph =
        (new Vector2(-5, -4.5f) / ReferenceAxesLength, new Vector2(5, 6) / ReferenceAxesLength);
    private static readonly (Vector2 Min, Vector2 Max) OriginGlyph =
        (new Vector2(-17, -4.5f) / ReferenceAxesLength, new Vector2(17, 8.5f) / ReferenceAxesLength);

    // The axis letters on a white halo, which is what keeps them readable over the cube.
    private static readonly Vector2[] HaloDirections =
    [
        new Vector2(1, 0), new Vector2(-1, 0), new Vector2(0, 1), new Vector2(0, -1),
        new Vector2(1, 1), new Vector2(-1, 1), new Vector2(1, -1), new Vector2(-1, -1),
    ];
    /// <summary>
    /// One pixel at the reference length.
    /// </summary>
    private const float HaloWidth = 1 / ReferenceAxesLength;

    private const float EdgeWidth = 1.5f;
    /// <summary>
    /// The 0.03125 of depth added in AddEdge is this many model units toward the viewer: 0.5 × 0.2
    /// / 3.2.
    /// </summary>
    private const float EdgeLift = 0.2f;
    /// <summary>
    /// Twelve edges times this stays near 1e-4, which is small beside the lift.
    /// </summary>
    private const float EdgeTieBreak = 1e-05f;

    /// <summary>
    /// 240 of 255.
    /// </summary>
    private const float FaceOpacity = 0.9411765f;
    private static readonly Vector4[] FaceColors = new[] { 68, 53, 53, 53, 89, 53 }
        .Select(level => Grey(level) with { W = FaceOpacity }).ToArray();
    private static readonly Vector4 EdgeColor = new(0, 0, 0, 1);

    private const float OpacityWithoutFocus = 0.5f;
    private static readonly Vector4 RingColor = Grey(77) with { W = 0.36f };

    private static readonly Vector4 CompassColor = new(0, 0, 0, 0.8f);
    private static readonly Vector4 ShadowColor = new(0, 0, 0, 0.25f);

    // Red, green and blue, which is what X, Y and Z each come drawn as.
    private static readonly Vector4[] AxisColors =
    [
        new(1, 0, 0, 1),
        new(0, 0x80 / 255f, 0, 1),
        new(0, 0, 1, 1),
    ];
    private static readonly Vector4 TextColor = new(0, 0, 0, 1);
    private static readonly Vector4 HaloColor = new(1, 1, 1, 1);

    /// <summary>
    /// Written as the texture coordinate of every vertex that is not part of a letter. Its layer of
    /// -1 lies below every letter layer.
    /// </summary>
    private static readonly Vector3 NoLabel = new(0, 0, -1);
    private static readonly Vector4 ShadowPart = new(0.5f, 0, 0, 2);

    // Each cube face's outward normal and the two directions across it.
    private static readonly (Vector3 Normal, Vector3 U, Vector3 V)[] Faces =
    [
        (Vector3.UnitX, Vector3.UnitY, Vector3.UnitZ),
        (-Vector3.UnitX, -Vector3.UnitY, Vector3.UnitZ),
        (Vector3.UnitY, -Vector3.UnitX, Vector3.UnitZ),
        (-Vector3.UnitY, Vector3.UnitX, Vector3.UnitZ),
        (Vector3.UnitZ, Vector3.UnitX, Vector3.UnitY),
        (-Vector3.UnitZ, Vector3.UnitX, -Vector3.UnitY),
    ];

    // The twelve edges of the cube, the four along X first, then Y, then Z.
    private static readonly (Vector3 From, Vector3 To)[] Edges =
    [
        .. new[] { -1f, 1 }.SelectMany(a => new[] { -1f, 1 }.Select(b => (new Vector3(-1, a, b), new Vector3(1, a, b)))),
        .. new[] { -1f, 1 }.SelectMany(a => new[] { -1f, 1 }.Select(b => (new Vector3(a, -1, b), new Vector3(a, 1, b)))),
        .. new[] { -1f, 1 }.SelectMany(a => new[] { -1f, 1 }.Select(b => (new Vector3(a, b, -1), new Vector3(a, b, 1)))),
    ];

    // The directions the compass letters stand in.
    private static readonly Vector3[] CompassDirections =
    [
        Vector3.UnitX, -Vector3.UnitX, Vector3.UnitY, -Vector3.UnitY,
    ];

    private const float BallRadius = 0.125f;
    private const int BallSegments = 16;
    private const float ShaftHalfWidth = 0.027777778f;
    private const float HeadHalfWidth = 0.125f;
    private const float HeadPart = 0.43f;
    private const float TextHeight = 1 / 3f;

    /// <summary>
    /// On a face running from -1 to 1, the corner cells are 0.35 wide and the middle cell is 1.3.
    /// </summary>
    private static readonly float[] CellBounds = [-1, -0.65f, 0.65f, 1];

    /// <summary>Writes the overlay for one frame and says how many vertices each part of it takes.</summary>
    /// <remarks>
    /// The ranges listed in <see cref="Overlay.Ranges"/> follow each other in the order they are named there.
    /// </remarks>
    public static Ranges Build(
        Span<Vertex> vertices,
        ViewCube? cube,
        bool cubeHasFocus,
        float axesLength,
        float cornerAxesLength,
        ViewRectangle? rectangle,
        CameraState camera,
        PixelSize size,
        float dpiScale,
        Matrix4x4 viewProjection,
        Point3D sceneOrigin)
    {
        var writer = new Writer(vertices, size);

        // Lengths are in pixels before the DPI scale, and zero or negative turns that set of axes
        // off. Both sets land in the one Axes range.
        if (axesLength > 0)
        {
            AddAxes(ref writer, axesLength * dpiScale, camera, size, viewProjection, sceneOrigin);
        }

        if (cornerAxesLength > 0)
        {
            AddCornerAxes(ref writer, cornerAxesLength * dpiScale, camera, size);
        }

        var firstCubeVertex = writer.Count;
        var firstFaceVertex = firstCubeVertex;
        var firstGroundVertex = firstCubeVertex;
        if (cube is not null)
        {
            (firstFaceVertex, firstGroundVertex) = AddCube(ref writer, cube, cubeHasFocus, camera, size, dpiScale);
        }

        // The clearing square is one quad, two triangles of three vertices. AddCube writes it
        // before the edges, so it is split off the front of what AddCube wrote. With no cube,
        // every cube range comes out 0.
        var clearVertices = cube is null ? 0 : 6;
        var firstRectangleVertex = writer.Count;
        if (rectangle is not null)
        {
            AddRectangle(ref writer, rectangle);
        }

        // Each range is the difference of positions taken in writing order, so moving a step in
        // this method moves its vertices into a neighbouring range.
        return new Ranges(
            Axes: firstCubeVertex,
            Clear: clearVertices,
            Edges: firstFaceVertex - firstCubeVertex - clearVertices,
            Faces: firstGroundVertex - firstFaceVertex,
            Ground: firstRectangleVertex - firstGroundVertex,
            Rectangle: writer.Count - firstRectangleVertex);
    }

    /// <summary>
    /// The marquee a drag is selecting with: a fill under a dashed border one pixel wide, traced inside
    /// the rectangle.
    /// </summary>
    /// <remarks>
    /// Each side's dash positions carry on from the previous side's, so the pattern runs on unbroken
    /// round the rectangle.
    /// </remarks>
    private static void AddRectangle(ref Writer writer, ViewRectangle rectangle)
    {
        // Rounded to whole pixels first so the one-pixel border lines up with pixel rows and
        // columns. A rectangle that rounds to no width or no height draws nothing, not even its
        // fill.
        var left = MathF.Round(rectangle.Min.X);
        var top = MathF.Round(rectangle.Min.Y);
        var right = MathF.Round(rectangle.Max.X);
        var bottom = MathF.Round(rectangle.Max.Y);
        if (right <= left || bottom <= top)
        {
            return;
        }

        var width = right - left;
        var height = bottom - top;

        writer.Quad(
            new Vector2(left, top), new Vector2(right, top), new Vector2(right, bottom), new Vector2(left, bottom),
            depth: 0,
            rectangle.Fill);

        // X is the dash length and Y the whole period of dash plus gap. The fourth component of -1
        // sets these vertices apart from the shadow's 2, the faces' 1 and plain triangles' 0.
        var pattern = new Vector4(rectangle.DashPixels, rectangle.DashPixels + rectangle.GapPixels, 0, -1);

        // Each side in turn, beginning at the top and running clockwise.
        writer.Dashed(
            new Vector2(left, top), new Vector2(right, top), new Vector2(right, top + 1), new Vector2(left, top + 1),
            alongA: 0, alongB: width, alongC: width, alongD: 0,
            rectangle.Border, pattern);
        // The top side already covers both top corner pixels, so the right side runs from top + 1
        // to bottom - 1 and its distances start one past the top's end. With width 10 and height
        // 4, the sides cover 0 to 10, 11 to 13, 14 to 24 and 25 to 27 of a 28-pixel round.
        writer.Dashed(
            new Vector2(right - 1, top + 1), new Vector2(right, top + 1), new Vector2(right, bottom - 1), new Vector2(right - 1, bottom - 1),
            alongA: width + 1, alongB: width + 1, alongC: width + height - 1, alongD: width + height - 1,
            rectangle.Border, pattern);
        writer.Dashed(
            new Vector2(right, bottom), new Vector2(left, bottom), new Vector2(left, bottom - 1), new Vector2(right, bottom - 1),
            alongA: width + height, alongB: 2 * width + height, alongC: 2 * width + height, alongD: width + height,
            rectangle.Border, pattern);
        writer.Dashed(
            new Vector2(left, bottom - 1), new Vector2(left + 1, bottom - 1), new Vector2(left + 1, top + 1), new Vector2(left, top + 1),
            alongA: 2 * width + height + 1, alongB: 2 * width + height + 1, alongC: 2 * (width + height) - 1, alongD: 2 * (width + height) - 1,
            rectangle.Border, pattern);
    }

    /// <summary>
    /// The fixed axes in the view's bottom-left corner, leaving out any axis that points almost
    /// straight at the viewer.
    /// </summary>
    private static void AddCornerAxes(
        ref Writer writer, float length, CameraState camera, PixelSize size)
    {
        // Inset from the bottom-left corner by a multiple of the axes' own length.
        var origin = new Vector2(CornerAxesInset * length, size.Height - CornerAxesInset * length);

        Span<Vector2> tips = stackalloc Vector2[3];
        Span<int> visibleAxes = stackalloc int[3];
        var visible = 0;
        for (var axis = 0; axis < 3; axis++)
        {
            var direction = axis switch
            {
                0 => Vector3.UnitX,
                1 => Vector3.UnitY,
                _ => Vector3.UnitZ,
            };

            // The axis projected onto the camera's right and up. Y is negated because pixel rows
            // grow downward.
            var tip = new Vector2(Vector3.Dot(direction, camera.Right), -Vector3.Dot(direction, camera.Up)) * length;
            // An axis whose tip lands under one pixel from the origin is dropped. This also keeps
            // AddArrows from dividing by a zero run.
            if (!(tip.Length() < 1))
            {
                tips[visible] = origin + tip;
                visibleAxes[visible++] = axis;
            }
        }

        AddAxisArrows(ref writer, origin, tips[..visible], visibleAxes[..visible], length, stackalloc Vector2[3]);
    }

    /// <summary>
    /// Arrows from <paramref name="start"/> to each tip over a white halo, and each axis's letter beside
    /// its tip; the letters' positions are written to <paramref name="letters"/>.
    /// </summary>
    private static void AddAxisArrows(
        ref Writer writer, Vector2 start, scoped ReadOnlySpan<Vector2> tips, scoped ReadOnlySpan<int> axes,
        float length, scoped Span<Vector2> letters)
    {
        // The eight white copies are each shifted one reference pixel in one of eight directions.
        // They are written before the coloured arrows, so those sit on a white outline.
        foreach (var direction in HaloDirections)
        {
            AddArrows(ref writer, start, tips, axes, length, direction * (HaloWidth * length), HaloColor);
        }

        // With no colour given, each arrow takes its axis's colour and the ball takes the X
        // axis's.
        AddArrows(ref writer, start, tips, axes, length, Vector2.Zero, color: null);

        for (var i = 0; i < tips.Length; i++)
        {
            letters[i] = tips[i] + LetterOffset * length;
            AddText(ref writer, letters[i], length, FirstAxisLayer + axes[i]);
        }
    }

    private static void AddArrows(
        ref Writer writer, Vector2 start, scoped ReadOnlySpan<Vector2> tips, scoped ReadOnlySpan<int> axes,
        float length, Vector2 offset, Vector4? color)
    {
        var origin = start + offset;
        writer.Disc(origin, BallRadius * length, depth: 0.5f, color ?? AxisColors[0]);

        for (var i = 0; i < tips.Length; i++)
        {
            var tip = tips[i] + offset;
            var run = Vector2.Distance(origin, tip);
            var along = (tip - origin) / run;
            var across = new Vector2(-along.Y, along.X);
            // The head takes the last 43% of the arrow's length and the shaft the rest.
            var headStart = tip - along * (HeadPart * run);

            // Widths scale with length, not with run. At length 36 the shaft is 2 pixels wide, the
            // head 9, and the ball's radius is 4.5.
            var shaft = across * (ShaftHalfWidth * length);
            var head = across * (HeadHalfWidth * length);
            var colour = color ?? AxisColors[axes[i]];
            writer.Quad(origin - shaft, origin + shaft, headStart + shaft, headStart - shaft, depth: 0.5f, colour);
            writer.Triangle(tip, headStart + head, headStart - head, 0.5f, colour);
        }
    }

    /// <summary>The first of the offsets from <paramref name="origin"/> at which the origin's label
    /// overlaps none of the axis letters, or the first offset when none of them fits.</summary>
    internal static Vector2 OriginCorner(Vector2 origin, ReadOnlySpan<Vector2> letters, float length)
    {
        foreach (var candidate in OriginCorners)
        {
            var cornerFits = true;
            var glyph = origin + candidate * length;
            foreach (var letter in letters)
            {
                // Boxes that only touch count as fitting. Every letter is checked even after a
                // clash.
                cornerFits &= !Overlap(glyph, OriginGlyph, letter, LetterGlyph, length);
            }

            if (cornerFits)
            {
                return candidate * length;
            }
        }

        // When every corner clashes, the label overlaps a letter at the first corner.
        return OriginCorners[0] * length;
    }

    /// <summary>Whether two glyph boxes, placed at <paramref name="a"/> and <paramref name="b"/> and
    /// scaled by <paramref name="length"/>, overlap. Boxes that only touch do not count.</summary>
    private static bool Overlap(Vector2 a, (Vector2 Min, Vector2 Max) aGlyph, Vector2 b, (Vector2 Min, Vector2 Max) bGlyph, float length)
    {
        return a.X + aGlyph.Min.X * length < b.X + bGlyph.Max.X * length && b.X + bGlyph.Min.X * length < a.X + aGlyph.Max.X * length
            && a.Y + aGlyph.Min.Y * length < b.Y + bGlyph.Max.Y * length && b.Y + bGlyph.Min.Y * length < a.Y + aGlyph.Max.Y * length;
    }

    // One letter sprite on its white halo, centred on middle, its size a multiple of length.
    private static void AddText(ref Writer writer, Vector2 middle, float length, int layer)
    {
        // At length 36 the sprite is 128 pixels square. With that size the snap moves a middle of
        // (100.3, 50.7) to (100, 51), putting the corner at (36, -13).
        var pixels = TextHeight * length * (32 / 3f);

        // Snapped so the sprite's corner falls on a whole pixel.
        middle = Vector2.Round(middle - new Vector2(pixels / 2)) + new Vector2(pixels / 2);

        foreach (var direction in HaloDirections)
        {
            writer.Sprite(middle + direction * (HaloWidth * length), pixels, depth: 0.5f, layer, HaloColor);
        }

        writer.Sprite(middle, pixels, depth: 0.5f, layer, TextColor);
    }

    private static Vector4 Grey(int level) => new(level / 255f, level / 255f, level / 255f, 1);

    /// <summary>The colour with its alpha scaled by <paramref name="opacity"/>.</summary>
    private static Vector4 Faded(Vector4 color, float opacity) => color with { W = color.W * opacity };

    private readonly struct CubeTurn(CameraState camera, Vector2 centre, float scale)
    {
        private readonly Vector3 _right = camera.Right;
        private readonly Vector3 _up = camera.Up;
        private readonly Vector3 _towardEye = -camera.Forward;

        /// <summary>Where a model-space point lands on screen, in perspective from an eye eight units
        /// from the cube's middle.</summary>
        public Vector2 ToPixel(Vector3 point)
        {
            var x = Vector3.Dot(point, _right);
            var y = Vector3.Dot(point, _up);
            var distance = Vector3.Dot(point, _towardEye);
            // Perspective from an eye 8 units out. A point at the middle's depth keeps the scale,
            // one a unit nearer grows by 8/7 (about 1.14), and one a unit further shrinks to 8/9.
            // Everything the cube writes stays within about 3.1 units of the middle, well short of
            // the eye.
            return centre + new Vector2(x, -y) * (scale * 8 / (8 - distance));
        }

        /// <summary>The overlay depth of a model-space point: 0.5 at the cube's middle, rising toward
        /// the viewer.</summary>
        public float Depth(Vector3 point) => 0.5f + 0.5f * Vector3.Dot(point, _towardEye) / OverlayReach;

        /// <summary>Whether a face with this outward normal is turned far enough toward the viewer.</summary>
        public bool Sees(Vector3 normal) => Vector3.Dot(normal, _towardEye) * 8 > 1;
    }

    /// <summary>Lays the square clearing the cube's area, the cube's edges, its visible faces, its
    /// shadow, the ring round it and the compass letters, and says where the faces and the shadow
    /// begin.</summary>
    private static (int FirstFaceVertex, int FirstGroundVertex) AddCube(
        ref Writer writer, ViewCube cube, bool hasFocus, CameraState camera, PixelSize size, float dpiScale)
    {
        const float InnerRadius = 1.63f;
        const float OuterRadius = 2.13f;

        var (center, radius) = cube.Placement(size, dpiScale);
        var turn = new CubeTurn(camera, center, radius);

        // Without the focus the whole cube, its ring and its letters are drawn at reduced opacity.
        var opacity = hasFocus ? 1 : OpacityWithoutFocus;

        // A transparent square over all the cube can reach, drawn first.
        var silhouette = radius * 2.9f;
        // Written before everything else of the cube and counted as the Clear range. Its colour is
        // fully transparent.
        writer.Quad(
            center + new Vector2(-silhouette, -silhouette),
            center + new Vector2(silhouette, -silhouette),
            center + new Vector2(silhouette, silhouette),
            center + new Vector2(-silhouette, silhouette),
            depth: 0,
            Vector4.Zero);

        var edgeHalfWidth = EdgeWidth * dpiScale / 2;

        // Every edge is drawn at a fractionally different depth, in the same order whatever the camera
        // holds, so where two of them meet they draw the same way from every angle.
        var edgeColor = Faded(EdgeColor, opacity);
        for (var order = 0; order < Edges.Length; order++)
        {
            // Order number times the tie-break: edge 0 gets no extra lift and edge 11 gets 1.1e-4.
            AddEdge(ref writer, turn, Edges[order].From, Edges[order].To, edgeHalfWidth, order * EdgeTieBreak, edgeColor);
        }

        var firstFaceVertex = writer.Count;
        for (var face = 0; face < Faces.Length; face++)
        {
            // Only faces whose normal leans more than 1/8 toward the eye are drawn, about 83° or
            // less off the view direction. Faces seen nearly edge on are skipped.
            if (turn.Sees(Faces[face].Normal))
            {
                AddFace(ref writer, turn, face, opacity);
            }
        }

        var firstGroundVertex = writer.Count;
        // The shadow needs the focus, and the toward-eye direction's Z must be above -1/8. It
        // drops out once the view looks up from more than about 7° below the bottom plane.
        if (hasFocus && -camera.Forward.Z * 8 > -1)
        {
            // A soft shadow on the plane of the cube's bottom face, unless it is seen from well below.
            const float Reach = EdgeWidth;
            // Two triangles of one square reaching 1.5 units either side of the cube's vertical
            // axis on the plane z = -1. Each vertex carries its offset in OnFace.
            var quad = writer.Take(6);
            scoped ReadOnlySpan<Vector2> offsets =
            [
                new(-Reach, -Reach), new(Reach, -Reach), new(Reach, Reach),
                new(-Reach, -Reach), new(Reach, Reach), new(-Reach, Reach),
            ];
            for (var i = 0; i < 6; i++)
            {
                var corner = new Vector3(offsets[i], -1);
                quad[i] = new Vertex(writer.ToClip(turn.ToPixel(corner), turn.Depth(corner)), ShadowColor, NoLabel, offsets[i], ShadowPart);
            }
        }

        // The ring round the cube's base that the compass letters stand on.
        var ringColor = Faded(RingColor, opacity);
        // 48 segments of 7.5° each. The band from 1.63 to 2.13 on the bottom face's plane stays
        // clear of the cube's bottom corners, which lie 1.41 out.
        for (var segment = 0; segment < RingSegments; segment++)
        {
            var first = segment * 2 * MathF.PI / RingSegments;
            var last = (segment + 1) * 2 * MathF.PI / RingSegments;

            var start1 = Ring(InnerRadius, first);
            var end1 = Ring(OuterRadius, first);
            var start2 = Ring(InnerRadius, last);
            var end2 = Ring(OuterRadius, last);

            writer.Quad(
                turn.ToPixel(start1), turn.ToPixel(end1), turn.ToPixel(end2), turn.ToPixel(start2),
                turn.Depth(start1), turn.Depth(end1), turn.Depth(end2), turn.Depth(start2),
                ringColor);
        }

        // Each compass letter as a square lying on the ring's plane.
        var labelSize = CompassLabelSize / 2;
        for (var direction = 0; direction < 4; direction++)
        {
            // Letters stand at the ring's outer radius on +X, -X, +Y and -Y. In that order they
            // take layers 6 to 9.
            var middle = CompassDirections[direction] * OuterRadius + new Vector3(0, 0, -1);
            var topLeft = middle + new Vector3(-labelSize, labelSize, 0);
            var topRight = middle + new Vector3(labelSize, labelSize, 0);
            var bottomRight = middle + new Vector3(labelSize, -labelSize, 0);
            var bottomLeft = middle + new Vector3(-labelSize, -labelSize, 0);
            writer.Label(
                turn.ToPixel(topLeft), turn.ToPixel(topRight), turn.ToPixel(bottomRight), turn.ToPixel(bottomLeft),
                turn.Depth(topLeft), turn.Depth(topRight), turn.Depth(bottomRight), turn.Depth(bottomLeft),
                FirstCompassLayer + direction, Faded(CompassColor, opacity));
        }

        return (firstFaceVertex, firstGroundVertex);
    }

    private static Vector3 Ring(float radius, float angle) => new(radius * MathF.Cos(angle), radius * MathF.Sin(angle), -1);

    /// <summary>One face as a three-by-three grid of cells, split at <see cref="CellBounds"/>. Each vertex
    /// carries where it lies on the face and which face it is, its corner of the cell, and the cell's
    /// middle in model space.</summary>
    private static void AddFace(ref Writer writer, CubeTurn turn, int face, float opacity)
    {
        var color = Faded(FaceColors[face], opacity);
        // For each face U × V equals the normal, so the grid is laid with the same handedness on
        // all six faces.
        var (normal, u, v) = Faces[face];

        for (var column = 0; column < 3; column++)
        {
            for (var row = 0; row < 3; row++)
            {
                // The grid point for this cell. It is the face's middle for the centre cell, a
                // point on a cube edge for a side cell, and a cube corner for a corner cell.
                var origin = normal + u * (column - 1) + v * (row - 1);
                var quad = writer.Take(6);
                scoped ReadOnlySpan<Vector2> bounds =
                [
                    new(CellBounds[column], CellBounds[row]),
                    new(CellBounds[column + 1], CellBounds[row]),
                    new(CellBounds[column + 1], CellBounds[row + 1]),
                    new(CellBounds[column], CellBounds[row + 1]),
                ];
                scoped ReadOnlySpan<Vector2> corners =
                [
                    new(-1, -1), new(1, -1), new(1, 1), new(-1, 1),
                ];
                scoped ReadOnlySpan<int> order = [0, 1, 2, 0, 2, 3];
                for (var i = 0; i < 6; i++)
                {
                    var corner = bounds[order[i]];
                    var point = normal + u * corner.X + v * corner.Y;
                    // Across the whole face, X runs 0 to 1 along U and Y runs 0 to 1 downward from
                    // V = +1. Z holds the face index.
                    var onCell = new Vector3((corner.X + 1) / 2, (1 - corner.Y) / 2, face);
                    quad[i] = new Vertex(writer.ToClip(turn.ToPixel(point), turn.Depth(point)), color, onCell, corners[order[i]], new Vector4(origin, 1));
                }
            }
        }
    }

    /// <summary>
    /// One edge of the cube as a screen-space quad <paramref name="halfWidth"/> either side of the line,
    /// reaching as far past both ends, and lifted slightly toward the viewer.
    /// </summary>
    private static void AddEdge(
        ref Writer writer, CubeTurn turn, Vector3 from, Vector3 to, float halfWidth, float tieBreak, Vector4 color)
    {
        var fromScreen = turn.ToPixel(from);
        var toScreen = turn.ToPixel(to);
        var perpendicularDistance = Vector2.Distance(fromScreen, toScreen);
        // An edge seen end on has no screen direction. It is skipped so the division below cannot
        // be by zero.
        if (perpendicularDistance < 0.001f)
        {
            return;
        }

        var edgeLift = 0.03125f + tieBreak;
        // Offset by halfWidth along the edge too, so each quad overshoots both ends and fills the
        // corners where edges meet.
        var alongScreen = (toScreen - fromScreen) / perpendicularDistance * halfWidth;
        var acrossScreen = new Vector2(-alongScreen.Y, alongScreen.X);
        var fromDepth = turn.Depth(from) + edgeLift;
        var toDepth = turn.Depth(to) + edgeLift;

        writer.Quad(
            fromScreen - alongScreen - acrossScreen,
            fromScreen - alongScreen + acrossScreen,
            toScreen + alongScreen + acrossScreen,
            toScreen + alongScreen - acrossScreen,
            fromDepth, fromDepth, toDepth, toDepth, color);
    }

    private ref struct Writer(Span<Vertex> vertices, PixelSize size)
    {
        private readonly Span<Vertex> _vertices = vertices;
        private readonly PixelSize _size = size;

        public int Count { readonly get; private set; }

        public readonly Vector2 ToPixel(Vector4 clip) => _size.PixelOf(clip);

        /// <summary>
        /// Pixel to clip space with Y flipped. On an 800-pixel width, pixel 0 maps to -1, 400 to 0
        /// and 800 to 1; row 0 maps to +1.
        /// </summary>
        public readonly Vector4 ToClip(Vector2 pixel, float depth)
            => new(2 * pixel.X / _size.Width - 1, 1 - 2 * pixel.Y / _size.Height, depth, 1);

        public Span<Vertex> Take(int count)
        {
            // Slice throws once the request runs past the span, so the caller's span has to hold
            // every vertex written. Count only ever grows.
            var taken = _vertices.Slice(Count, count);
            Count += count;
            return taken;
        }

        public void Quad(Vector2 a, Vector2 b, Vector2 c, Vector2 d, float depth, Vector4 color)
            => Quad(a, b, c, d, depth, depth, depth, depth, color);

        public void Quad(Vector2 a, Vector2 b, Vector2 c, Vector2 d, float depthA, float depthB, float depthC, float depthD, Vector4 color)
        {
            // a, b, c and d must run round the quad in order; the diagonal is a to c.
            Triangle(a, b, c, depthA, depthB, depthC, color, NoLabel, NoLabel, NoLabel);
            Triangle(a, c, d, depthA, depthC, depthD, color, NoLabel, NoLabel, NoLabel);
        }

        public void Triangle(Vector2 a, Vector2 b, Vector2 c, float depth, Vector4 color)
            => Triangle(a, b, c, depth, depth, depth, color, NoLabel, NoLabel, NoLabel);

        /// <summary>A filled circle as a fan of triangles.</summary>
        public void Disc(Vector2 centre, float radius, float depth, Vector4 color)
        {
            for (var segment = 0; segment < BallSegments; segment++)
            {
                var first = segment * 2 * MathF.PI / BallSegments;
                var last = (segment + 1) * 2 * MathF.PI / BallSegments;
                Triangle(
                    centre,
                    centre + new Vector2(MathF.Cos(first), MathF.Sin(first)) * radius,
                    centre + new Vector2(MathF.Cos(last), MathF.Sin(last)) * radius,
                    depth, color);
            }
        }

        /// <summary>A quad whose vertices carry their distance along the dashed line in
        /// <see cref="Vertex.OnFace"/> and the dash pattern in <see cref="Vertex.Part"/>.</summary>
        public void Dashed(Vector2 a, Vector2 b, Vector2 c, Vector2 d, float alongA, float alongB, float alongC, float alongD, Vector4 color, Vector4 dashes)
        {
            var quad = Take(6);
            quad[0] = new Vertex(ToClip(a, 0), color, NoLabel, new Vector2(alongA, 0), dashes);
            quad[1] = new Vertex(ToClip(b, 0), color, NoLabel, new Vector2(alongB, 0), dashes);
            quad[2] = new Vertex(ToClip(c, 0), color, NoLabel, new Vector2(alongC, 0), dashes);
            quad[3] = new Vertex(ToClip(a, 0), color, NoLabel, new Vector2(alongA, 0), dashes);
            quad[4] = new Vertex(ToClip(c, 0), color, NoLabel, new Vector2(alongC, 0), dashes);
            quad[5] = new Vertex(ToClip(d, 0), color, NoLabel, new Vector2(alongD, 0), dashes);
        }

        /// <summary>A square letter sprite <paramref name="side"/> pixels wide, centred on
        /// <paramref name="centre"/>.</summary>
        public void Sprite(Vector2 centre, float side, float depth, int layer, Vector4 color)
        {
            var half = side / 2;
            Label(
                centre + new Vector2(-half, -half), centre + new Vector2(half, -half), centre + new Vector2(half, half), centre + new Vector2(-half, half),
                depth, depth, depth, depth, layer, color);
        }

        /// <summary>
        /// A quad showing one layer of the letter texture, its corners carrying the texture coordinates
        /// and the layer.
        /// </summary>
        public void Label(Vector2 topLeft, Vector2 topRight, Vector2 bottomRight, Vector2 bottomLeft, float depthTopLeft, float depthTopRight, float depthBottomRight, float depthBottomLeft, int layer, Vector4 color)
        {
            // Texture coordinates run from (0, 0) at the top-left corner to (1, 1) at the
            // bottom-right, with the letter's layer as Z.
            var a = new Vector3(0, 0, layer);
            var b = new Vector3(1, 0, layer);
            var c = new Vector3(1, 1, layer);
            var d = new Vector3(0, 1, layer);
            Triangle(topLeft, topRight, bottomRight, depthTopLeft, depthTopRight, depthBottomRight, color, a, b, c);
            Triangle(topLeft, bottomRight, bottomLeft, depthTopLeft, depthBottomRight, depthBottomLeft, color, a, c, d);
        }

        private void Triangle(Vector2 a, Vector2 b, Vector2 c, float depthA, float depthB, float depthC, Vector4 color, Vector3 labelA, Vector3 labelB, Vector3 labelC)
        {
            var triangle = Take(3);
            triangle[0] = new Vertex(ToClip(a, depthA), color, labelA, Vector2.Zero, Vector4.Zero);
            triangle[1] = new Vertex(ToClip(b, depthB), color, labelB, Vector2.Zero, Vector4.Zero);
            triangle[2] = new Vertex(ToClip(c, depthC), color, labelC, Vector2.Zero, Vector4.Zero);
        }
    }

    /// <summary>How many vertices each part of the overlay takes, in the order they were written: the
    /// axes, the square clearing the cube's area, the cube's edges, its faces, its shadow together with
    /// the ring and the compass letters, and the rubber-band rectangle.</summary>
    public readonly record struct Ranges(
        int Axes,
        int Clear,
        int Edges,
        int Faces,
        int Ground,
        int Rectangle);

    /// <summary>Everything the overlay's shaders need about one of its vertices.</summary>
    public readonly record struct Vertex(Vector4 Position, Vector4 Color, Vector3 Label, Vector2 OnFace, Vector4 Part);
}
