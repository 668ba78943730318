using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

/// <summary>
/// What one view draws, in scene space around an origin: the four sides of the viewport (or of a rectangle of it), the
/// near plane of a perspective camera, the clip planes, the category filter and how many pixels a box takes on screen.
/// Every plane is a <see cref="Vector4"/> of normal and offset whose kept side is <c>normal . point + w &gt;= 0</c>.
/// </summary>
internal readonly struct ViewVolume
{
    /// <summary>Left, right, top and bottom; then the near plane of a perspective camera; then the clip planes.</summary>
    private readonly Vector4[] _planes;
    private readonly int _nearCount;
    private readonly Vector3 _eye;
    private readonly Vector3 _forward;
    private readonly bool _orthographic;
    private readonly float _tangent;
    private readonly float _viewHeight;
    private readonly float _near;
    private readonly float _pixelHeight;

    private ViewVolume(Vector4[] planes, int nearCount, CategoryMask filter, IReadOnlyList<Plane3D> clipPlanes,
        Vector3 eye, Vector3 forward, bool orthographic, float tangent, float viewHeight, float near, float pixelHeight)
    {
        _planes = planes;
        _nearCount = nearCount;
        Filter = filter;
        ClipPlanes = clipPlanes;
        _eye = eye;
        _forward = forward;
        _orthographic = orthographic;
        _tangent = tangent;
        _viewHeight = viewHeight;
        _near = near;
        _pixelHeight = pixelHeight;
    }

    /// <summary>The categories drawn.</summary>
    public CategoryMask Filter { get; }

    /// <summary>The clip planes in model coordinates, as the view was given them.</summary>
    public IReadOnlyList<Plane3D> ClipPlanes { get; }

    /// <summary>Whether this volume was made by <see cref="Of(CameraState, Point3D, PixelSize, CategoryMask, IReadOnlyList{Plane3D})"/>
    /// rather than being the default.</summary>
    public bool IsSet => _planes is not null;

    /// <summary>The volume the whole viewport of <paramref name="size"/> shows.</summary>
    public static ViewVolume Of(CameraState camera, Point3D origin, PixelSize size, CategoryMask filter,
        IReadOnlyList<Plane3D> clipPlanes) =>
        Of(camera, origin, size, filter, clipPlanes, Vector2.Zero, new Vector2(size.Width, size.Height));

    /// <summary>The part of the volume behind the pixel rectangle from <paramref name="min"/> to <paramref name="max"/>
    /// (top-left origin); sizes on screen are still measured against the whole viewport.</summary>
    public static ViewVolume Of(CameraState camera, Point3D origin, PixelSize size, CategoryMask filter,
        IReadOnlyList<Plane3D> clipPlanes, Vector2 min, Vector2 max)
    {
        ArgumentNullException.ThrowIfNull(camera);
        ArgumentNullException.ThrowIfNull(clipPlanes);
        PrideZa.Common.Renderer.Core.ClipPlanes.ThrowIfTooMany(clipPlanes.Count, nameof(clipPlanes));

        bool orthographic = camera.Projection == CameraProjection.Orthographic;
        Vector3 eye = SceneSpace.Point(camera.Eye, origin);
        Vector3 forward = camera.Forward;
        Vector3 right = camera.Right;
        Vector3 up = camera.Up;
        float width = Math.Max(size.Width, 1);
        float height = Math.Max(size.Height, 1);
        float aspect = width / height;
        float tangent = MathF.Tan(camera.FieldOfView / 2f);
        // The rectangle's edges across and up the screen, in units of the view's half height: at the target plane for
        // orthographic, per unit of depth for perspective.
        float half = orthographic ? camera.ViewHeight / 2f : tangent;
        float left = (2f * min.X / width - 1f) * half * aspect;
        float across = (2f * max.X / width - 1f) * half * aspect;
        float top = (1f - 2f * min.Y / height) * half;
        float bottom = (1f - 2f * max.Y / height) * half;

        int nearCount = orthographic ? 0 : 1;
        var planes = new Vector4[4 + nearCount + clipPlanes.Count];
        if (orthographic)
        {
            // Parallel slabs: a point is kept while its offset from the eye along the axis lies between the edges.
            planes[0] = new Vector4(right, -Vector3.Dot(right, eye) - left);
            planes[1] = new Vector4(-right, Vector3.Dot(right, eye) + across);
            planes[2] = new Vector4(-up, Vector3.Dot(up, eye) + top);
            planes[3] = new Vector4(up, -Vector3.Dot(up, eye) - bottom);
        }
        else
        {
            // Planes through the eye: the left one holds up and the ray through the left edge, and so on.
            planes[0] = Through(eye, right - left * forward);
            planes[1] = Through(eye, across * forward - right);
            planes[2] = Through(eye, top * forward - up);
            planes[3] = Through(eye, up - bottom * forward);
            planes[4] = new Vector4(forward, -Vector3.Dot(forward, eye) - camera.NearPlane);
        }

        for (int i = 0; i < clipPlanes.Count; i++)
        {
            Plane plane = SceneSpace.Plane(clipPlanes[i], origin);
            planes[4 + nearCount + i] = new Vector4(plane.Normal, plane.D);
        }

        return new ViewVolume(planes, nearCount, filter, clipPlanes, eye, forward, orthographic, tangent,
            camera.ViewHeight, camera.NearPlane, height);
    }

    /// <summary>Writes the four sides, left, right, top and bottom.</summary>
    public void CopySides(Span<Vector4> sides) => _planes.AsSpan(0, 4).CopyTo(sides);

    /// <summary>Writes the cuts an instance is clipped by - the near plane, and the clip planes unless it is
    /// <paramref name="unclippable"/> - and returns how many.</summary>
    public int CopyCuts(Span<Vector4> cuts, bool unclippable)
    {
        ReadOnlySpan<Vector4> source = Cuts(unclippable);
        source.CopyTo(cuts);
        return source.Length;
    }

    /// <summary>Whether all of <paramref name="bounds"/> lies on the kept side of every side and cut.</summary>
    public bool Encloses(Bounds3 bounds, bool unclippable)
    {
        if (bounds.IsEmpty)
        {
            return false;
        }

        foreach (Vector4 plane in Planes(unclippable))
        {
            if (Distance(plane, Nearest(plane, bounds)) < 0)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Whether to go below a node of the tree: not when none of its categories is drawn, when it is too small for any
    /// item in it to be drawn, or when it lies outside a side or the near plane. The clip planes are left to the leaves,
    /// since an unclippable item ignores them.
    /// </summary>
    public BvhVisit Enter(in BvhEntry entry, bool inside)
    {
        if ((entry.Categories & Filter.Bits) == 0 || entry.Bounds.IsEmpty || PixelsOf(entry.Bounds) < entry.DropBelowPixels)
        {
            return BvhVisit.Exclude;
        }

        if (inside)
        {
            return BvhVisit.Enter;
        }

        bool enclosed = true;
        foreach (Vector4 plane in Planes(unclippable: true))
        {
            if (Distance(plane, Farthest(plane, entry.Bounds)) < 0)
            {
                return BvhVisit.Exclude;
            }

            enclosed &= Distance(plane, Nearest(plane, entry.Bounds)) >= 0;
        }

        return enclosed ? BvhVisit.EnterInside : BvhVisit.Enter;
    }

    /// <summary>
    /// The level of detail an item is drawn at (<see cref="DetailChain.Choose"/>), or <see cref="DetailChain.Dropped"/>
    /// when it is not drawn: its categories are filtered out, it lies outside the sides or the near plane (not tested
    /// when <paramref name="inside"/>), wholly on the cut-away side of a clip plane (unless
    /// <paramref name="unclippable"/>), or it is too small. <paramref name="fade"/> is its opacity, below one while its
    /// size lies between where it drops and where it starts fading.
    /// </summary>
    public int LevelOf(in BvhEntry entry, DetailChain? chain, int previous, bool inside, bool unclippable, out float fade)
    {
        fade = 1f;
        if ((entry.Categories & Filter.Bits) == 0 || entry.Bounds.IsEmpty)
        {
            return DetailChain.Dropped;
        }

        ReadOnlySpan<Vector4> planes = Planes(unclippable);
        // Inside the sides and the near plane already: only the clip planes are left to test.
        int first = inside ? 4 + _nearCount : 0;
        for (int i = first; i < planes.Length; i++)
        {
            if (Distance(planes[i], Farthest(planes[i], entry.Bounds)) < 0)
            {
                return DetailChain.Dropped;
            }
        }

        float size = PixelsOf(entry.Bounds);
        int level = DetailChain.Choose(chain, entry.DropBelowPixels, size, previous);
        if (level != DetailChain.Dropped && entry.FadeBelowPixels > entry.DropBelowPixels && size < entry.FadeBelowPixels)
        {
            fade = Math.Clamp((size - entry.DropBelowPixels) / (entry.FadeBelowPixels - entry.DropBelowPixels), 0f, 1f);
        }

        return level;
    }

    /// <summary>
    /// About how many pixels the larger dimension of <paramref name="bounds"/> takes on screen: measured at the nearest
    /// its bounding sphere comes to the eye in perspective, so that nothing is judged smaller than it can be.
    /// </summary>
    public float PixelsOf(Bounds3 bounds)
    {
        Vector3 size = bounds.Size;
        float extent = MathF.Max(size.X, MathF.Max(size.Y, size.Z));
        if (_orthographic)
        {
            return extent / _viewHeight * _pixelHeight;
        }

        float depth = MathF.Max(Vector3.Dot(_forward, bounds.Center - _eye) - size.Length() / 2f, _near);
        return extent / (2f * depth * _tangent) * _pixelHeight;
    }

    private ReadOnlySpan<Vector4> Planes(bool unclippable) =>
        _planes.AsSpan(0, unclippable ? 4 + _nearCount : _planes.Length);

    private ReadOnlySpan<Vector4> Cuts(bool unclippable) =>
        _planes.AsSpan(4, unclippable ? _nearCount : _planes.Length - 4);

    private static Vector4 Through(Vector3 point, Vector3 normal) => new(normal, -Vector3.Dot(normal, point));

    private static float Distance(Vector4 plane, Vector3 point) =>
        plane.X * point.X + plane.Y * point.Y + plane.Z * point.Z + plane.W;

    /// <summary>The corner of the box farthest along the plane's normal.</summary>
    private static Vector3 Farthest(Vector4 plane, Bounds3 box) => new(
        plane.X >= 0 ? box.Max.X : box.Min.X,
        plane.Y >= 0 ? box.Max.Y : box.Min.Y,
        plane.Z >= 0 ? box.Max.Z : box.Min.Z);

    /// <summary>The corner of the box farthest against the plane's normal.</summary>
    private static Vector3 Nearest(Vector4 plane, Bounds3 box) => new(
        plane.X >= 0 ? box.Min.X : box.Max.X,
        plane.Y >= 0 ? box.Min.Y : box.Max.Y,
        plane.Z >= 0 ? box.Min.Z : box.Max.Z);
}
