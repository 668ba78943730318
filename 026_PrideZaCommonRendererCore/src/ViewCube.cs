/*
 * Maps pointer positions onto a small navigation cube drawn in a corner of the view. Placement
 * finds its pixel center from Size, Offset, Corner and the DPI scale, and Contains treats a square
 * around that center as the hit box. DirectionAt casts a camera ray through the pixel into the
 * cube, which spans −1…1 on each axis, and turns the entry point into a face, edge or corner
 * direction. RingAt intersects the same ray with the plane Z = −1 to find the turning ring around
 * the cube. The labels are validated copies: six for faces and four for compass points.
 */
using System.Numerics;
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Core;

public sealed class ViewCube
{
	private readonly Vector2? _offset;

	public const int FaceCount = 6;

	public const int CompassCount = 4;

	public const float RingInner = 1.63f;
	public const float RingOuter = 2.13f;
	public const float Reach = 2.9f;
	public const float EdgeBand = 0.35f;
	public const float EyeDistance = 8f;

	public float Size { get; }
	public ViewCorner Corner { get; init; }

	public Vector2 Offset
	{
		// With no init value the margin is Size/25 on each axis in device-independent pixels, for
		// example 4 for Size 100; Placement then scales it by the DPI scale.
		get => _offset ?? new Vector2(Size / 25f);
		init
		{
			if (!float.IsFinite(value.X) || !float.IsFinite(value.Y))
				throw new ArgumentOutOfRangeException(nameof(Offset), value, "The offset must be finite.");
			_offset = value;
		}
	}

	public IReadOnlyList<string> FaceLabels { get; }
	public IReadOnlyList<string> CompassLabels { get; }

	public ViewCube(float size, IReadOnlyList<string> faceLabels, IReadOnlyList<string> compassLabels)
	{
		ArgumentNullException.ThrowIfNull(faceLabels);
		ArgumentNullException.ThrowIfNull(compassLabels);
		if (!float.IsFinite(size) || size <= 0f)
			throw new ArgumentOutOfRangeException(nameof(size), size, "The size must be a finite number of device-independent pixels above zero.");
		FaceLabels = Validated(faceLabels, FaceCount, nameof(faceLabels));
		CompassLabels = Validated(compassLabels, CompassCount, nameof(compassLabels));
		Size = size;
	}

	public bool Contains(Vector2 pixel, PixelSize view, float dpiScale)
	{
		var (center, halfPixels) = Placement(view, dpiScale);
		// Reach times the returned scale gives back half the widget size, so the hit box is a
		// square Size × dpiScale pixels wide around the center.
		var reachInPixels = halfPixels * Reach;
		return MathF.Abs(pixel.X - center.X) <= reachInPixels && MathF.Abs(pixel.Y - center.Y) <= reachInPixels;
	}

	public Vector3? DirectionAt(Vector2 pixel, CameraState camera, PixelSize view, float dpiScale)
	{
		ArgumentNullException.ThrowIfNull(camera);
		if (!Contains(pixel, view, dpiScale))
			return null;

		// Interval-Clipping am Würfel: Sichtstrahl gegen die drei Platten.
		var (origin, direction) = RayThrough(pixel, camera, view, dpiScale);
		// begin and end narrow the ray parameter to the overlap of the three slabs |coordinate| ≤
		// 1. A ray parallel to an axis misses unless its origin already lies inside that slab.
		var begin = float.NegativeInfinity;
		var end = float.PositiveInfinity;
		for (var axis = 0; axis < 3; axis++)
		{
			var o = Component(origin, axis);
			var d = Component(direction, axis);
			if (MathF.Abs(d) < 1e-9f)
			{
				if (MathF.Abs(o) > 1f)
					return null;
				continue;
			}
			var t0 = (-1f - o) / d;
			var t1 = (1f - o) / d;
			begin = MathF.Max(begin, MathF.Min(t0, t1));
			end = MathF.Min(end, MathF.Max(t0, t1));
		}
		// The negated comparison also rejects NaN bounds. The entry point at begin decides the
		// region.
		if (!(begin <= end))
			return null;
		return Region(origin + direction * begin);
	}

	/// Derselbe Sichtstrahl gegen die Ebene Z = −1: der Ring um den Würfel ist der
	/// Griff zum Drehen; trifft der Strahl den Würfel selbst, bleiben es seine Flächen.
	public bool RingAt(Vector2 pixel, CameraState camera, PixelSize view, float dpiScale)
	{
		ArgumentNullException.ThrowIfNull(camera);
		if (DirectionAt(pixel, camera, view, dpiScale) is not null || !Contains(pixel, view, dpiScale))
			return false;

		var (origin, direction) = RayThrough(pixel, camera, view, dpiScale);
		// A ray parallel to the plane gives an infinite or NaN distance, and a ray pointing away
		// gives a negative one; neither counts as a ring hit. The radius is measured in world
		// units in the XY plane.
		var distance = (-1f - origin.Z) / direction.Z;
		if (!float.IsFinite(distance) || distance <= 0f)
			return false;
		var point = origin + direction * distance;
		var radius = new Vector2(point.X, point.Y).Length();
		return radius >= RingInner && radius <= RingOuter;
	}

	/// Mittelpunkt des Kompasses in Pixeln und die halbe Ausdehnung des Würfels.
	public (Vector2 Center, float HalfPixels) Placement(PixelSize view, float dpiScale)
	{
		// Example: Size 100 at dpiScale 1 gives halfPixels 50 and, with the default offset 4, a
		// top-left center of (54, 54). Right and bottom corners are measured back from the view
		// size instead.
		var halfPixels = Size * dpiScale / 2f;
		var margin = Offset * dpiScale + new Vector2(halfPixels);
		var left = Corner == ViewCorner.TopLeft || Corner == ViewCorner.BottomLeft;
		var top = Corner == ViewCorner.TopLeft || Corner == ViewCorner.TopRight;
		var center = new Vector2(left ? margin.X : view.Width - margin.X, top ? margin.Y : view.Height - margin.Y);
		// The second value is really pixels per world unit, since the widget spans ±Reach units:
		// 50 / 2.9 ≈ 17.2. Contains and RayThrough use it to convert between pixels and world
		// units.
		return (center, halfPixels / Reach);
	}

	private (Vector3 Origin, Vector3 Direction) RayThrough(Vector2 pixel, CameraState camera, PixelSize view, float dpiScale)
	{
		var (center, pixelsPerWorldUnit) = Placement(view, dpiScale);
		// The eye sits EyeDistance behind the origin along the camera's forward axis. The
		// direction aims at the pixel's point on the plane through the origin spanned by Right and
		// Up, with Y negated because pixel rows grow downward.
		var origin = -camera.Forward * EyeDistance;
		return (origin, camera.Right * ((pixel.X - center.X) / pixelsPerWorldUnit) - camera.Up * ((pixel.Y - center.Y) / pixelsPerWorldUnit) - origin);
	}

	// Eine Fläche wie auf dem Würfel: die größte Komponente zählt immer, die
	// anderen nur nahe am Rand — ein Schnittpunkt auf einer Kante ergibt so
	// deren Region, auf einer Ecke die Dreiergruppe.
	internal static Vector3 Region(Vector3 point)
	{
		var dominant = MathF.Abs(point.X) >= MathF.Max(MathF.Abs(point.Y), MathF.Abs(point.Z)) ? 0
			: MathF.Abs(point.Y) >= MathF.Abs(point.Z) ? 1 : 2;
		Span<float> region = stackalloc float[3];
		for (var axis = 0; axis < 3; axis++)
		{
			var value = Component(point, axis);
			// The threshold 1 − EdgeBand is 0.65. A hit at (1, 0.8, 0.1) gives the edge (1, 1, 0),
			// (1, 0.7, −0.9) gives the corner (1, 1, −1), and (1, 0.2, 0.3) gives the face (1, 0,
			// 0).
			region[axis] = axis == dominant || MathF.Abs(value) > 1f - EdgeBand ? MathF.Sign(value) : 0f;
		}
		return new Vector3(region[0], region[1], region[2]);
	}

	internal static float Component(Vector3 vector, int axis) => axis switch
	{
		0 => vector.X,
		1 => vector.Y,
		_ => vector.Z,
	};

	private static IReadOnlyList<string> Validated(IReadOnlyList<string> labels, int count, string name)
	{
		// ToArray copies the labels, so later changes to the caller's list cannot undo the count
		// and null checks made here.
		var copy = labels.ToArray();
		if (copy.Length != count || copy.Any(label => label is null))
			throw new ArgumentException($"Expected {count} labels, none of them null.", name);
		return Array.AsReadOnly(copy);
	}
}
