using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Common.MeshGeometry;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Common.Renderer.Adapter;
using PrideZa.Common.Renderer.Core;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign.Cuts;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>
/// Mesh cuts of one part, translated to part-local coordinates, and the <see cref="Description"/>
/// reads they are computed from.
/// </summary>
internal static class PartCuts
{
	/// <summary>
	/// This is the slab depth used by the surface-of-cutting-plate method.
	/// </summary>
	private const double SurfaceSlabDepth = 10;

	/// <summary>
	/// The tolerance the mesh cuts and their cache identity are computed with.
	/// </summary>
	internal const double Tolerance = 1e-6;

	/// <summary>
	/// The cut-backs of one part.
	/// </summary>
	/// <param name="cuts">
	/// The owner's cut operations.
	/// </param>
	/// <param name="lcs">
	/// The part's coordinate system, in world space.
	/// </param>
	/// <param name="origin">
	/// The origin the mesh is built around.
	/// </param>
	/// <returns>
	/// Part-local cut-backs; cuts that do not cut this part are absent.
	/// </returns>
	public static PartCut[] Of(IReadOnlyList<CutOperation> cuts, CoordinateSystem lcs, Point3D origin)
	{
		var frame = new PartFrame(lcs, origin);
		List<PartCut> result = new List<PartCut>();

		foreach (CutOperation cut in cuts)
		{
			switch (cut)
			{
				case WorkPlaneCutOperation workPlane:
					AddWorkPlane(result, workPlane, frame);
					break;

				// A plate cut whose cutter is not a plate adds nothing. So does a member cut
				// without a cutter, and so does any other operation type.
				case PlateCutOperation { Cutter: PlateViewModel3D plate } plateCut:
					AddPlate(result, plateCut, plate, frame, lcs);
					break;

				case MemberCutOperation { Cutter: { } cutter } memberCut:
					AddMember(result, memberCut, cutter.LCS, SegmentsOf(cutter), frame);
					break;

				case NegativeVolumeMemberCutOperation negativeVolume:
					// The prism spans Z from -Length1 to +Length2. With Length1 50 and Length2
					// 100, it starts at -50 and is 150 deep.
					AddNegativeVolume(result, negativeVolume.CssOutline, negativeVolume.LcsInWorld,
						-negativeVolume.Length1, negativeVolume.Length1 + negativeVolume.Length2,
						negativeVolume.Offset, frame);
					break;

				case NegativeVolumePlateCutOperation negativeVolume:
					// The plate's volume is centred on its LCS plane, from -Thickness/2 to
					// +Thickness/2.
					AddNegativeVolume(result, negativeVolume.PlateOutline, negativeVolume.LcsInWorld,
						-negativeVolume.Thickness / 2, negativeVolume.Thickness,
						negativeVolume.Offset, frame);
					break;
			}
		}

		// Order is kept, because Apply nests each cut in the previous result and AddTo keys the
		// cuts in sequence.
		return result.ToArray();
	}

	/// <summary>
	/// Reads every cutter and, for a member cutter, the geometry of each of its segments' cross-sections.
	/// </summary>
	/// <param name="description">
	/// A freshly created capture Description.
	/// </param>
	/// <param name="cuts">
	/// The owner's cut operations.
	/// </param>
	public static void ReadCutters(Description description, IReadOnlyList<CutOperation> cuts)
	{
		foreach (CutOperation cut in cuts)
		{
			ViewModel3DBase cutter = cut.Cutter;
			// A cut without a cutter records no reads.
			if (cutter is null)
			{
				continue;
			}

			description.Reads(cutter);

			// The cut-back's outline is built from the cutter's cross-section, so it is a real dependency of the
			// operation's mesh.
			foreach (PhysicalSegment segment in SegmentsOf(cutter))
			{
				// Both the cross-section and its geometry are recorded.
				description.Reads(description.Reads(segment.CrossSectionStart).Geometry);
			}
		}
	}

	/// <summary>
	/// The cuts applied to <paramref name="solid"/>, each nested in the previous one's result.
	/// </summary>
	/// <param name="solid">
	/// The part's untrimmed solid.
	/// </param>
	/// <param name="cuts">
	/// The part's cut-backs.
	/// </param>
	/// <param name="partId">
	/// The owner part's id, stamped onto the mesh of the face the cutter introduces.
	/// </param>
	/// <returns>
	/// The part's trimmed solid.
	/// </returns>
	public static Solid Apply(Solid solid, PartCut[] cuts, uint partId)
	{
		foreach (PartCut cut in cuts)
		{
			// When a cut throws, solid keeps the result of the earlier cuts, and the later cuts
			// still apply to it.
			try
			{
				solid = cut switch
				{
					HalfSpaceCut halfSpace => Cutting.ByHalfSpace(solid, new Plane3D(halfSpace.Point, halfSpace.Normal), partId, Tolerance),
					PrismCut prism => Cutting.ByPrism(solid, prism.Outline, prism.Sweep, prism.Placement, partId, Tolerance),
					_ => solid
				};
			}
			catch (ArgumentException)
			{
				// A numerically degenerate cutter must not kill the whole part; it is skipped.
			}
		}

		return solid;
	}

	/// <summary>
	/// Folds the cuts into the mesh's cache identity.
	/// </summary>
	/// <param name="key">
	/// The mesh's cache-identity builder.
	/// </param>
	/// <param name="cuts">
	/// The part's cut-backs.
	/// </param>
	public static void AddTo(ref MeshKeyBuilder key, PartCut[] cuts)
	{
		// The count and a type tag per cut go in first, so different cut lists do not feed the
		// same stream of values.
		key.Add(cuts.Length);

		foreach (PartCut cut in cuts)
		{
			switch (cut)
			{
				case HalfSpaceCut halfSpace:
					key.Add(0);
					MeshKeys.Add(ref key, halfSpace.Point);
					MeshKeys.Add(ref key, halfSpace.Normal);
					break;

				case PrismCut prism:
					key.Add(1);
					// The holes' count comes first. Then the outer loop, followed by each hole,
					// goes in with its point count ahead of its points.
					key.Add(prism.Outline.Holes.Count);
					foreach (IReadOnlyList<Point2D> loop in prism.Outline.Holes.Prepend(prism.Outline.Outer))
					{
						key.Add(loop.Count);
						foreach (Point2D point in loop)
						{
							// Coordinates are keyed at the same tolerance the cuts are computed
							// with.
							key.Add(point.X, Tolerance);
							key.Add(point.Y, Tolerance);
						}
					}

					MeshKeys.Add(ref key, prism.Sweep);
					MeshKeys.Add(ref key, prism.Origin);
					MeshKeys.Add(ref key, prism.AxisX);
					MeshKeys.Add(ref key, prism.AxisY);
					MeshKeys.Add(ref key, prism.AxisZ);
					break;
			}
		}
	}

	private static void AddWorkPlane(List<PartCut> into, WorkPlaneCutOperation cut, PartFrame frame)
	{
		// A zero normal cannot be normalized, so the work plane adds no cut.
		if (cut.Normal.Magnitude < 1e-12)
		{
			return;
		}

		Vector3D normal = cut.Normal.Normalize;

		// The offset runs along the unit normal, so it does not depend on the normal's length:
		// normal (0,0,2) and offset 5 give the point Origin + (0,0,5) and the plane normal
		// (0,0,-1).
		into.Add(new HalfSpaceCut(frame.Point(cut.Origin + normal * cut.Offset), frame.Direction(-normal)));
	}

	private static void AddPlate(List<PartCut> into, PlateCutOperation cut, PlateViewModel3D plate, PartFrame frame,
		CoordinateSystem ownerLcs)
	{
		double thickness = plate.Thickness;
		// A plate with zero or negative thickness adds no cut.
		if (thickness <= 0)
		{
			return;
		}

		CoordinateSystem lcs = plate.LCS;

		Polygon2D polygon;
		double bottom;
		double depth;

		switch (cut.Method)
		{
			case CutMethod.RealShape:
				// Only the plate's outline feeds the box, so its holes are not included.
				polygon = Box(plate.Geometry.Outline);
				bottom = -thickness / 2;
				depth = thickness;
				break;

			case CutMethod.SurfaceOfCuttingPlate:
				// The slab starts at the plate face towards the owner and runs away from it.
				double sign = (ownerLcs.Origin - lcs.Origin | lcs.AxisZ.Normalize) >= 0 ? 1 : -1;

				polygon = Polygon2D.FromRegion(plate.Geometry, 0.3490658503988659);
				// With thickness 20 and the owner on the +Z side, sign is 1 and the slab spans Z
				// 10 down to 0, shifted by the offset. A dot product of exactly zero counts as the
				// +Z side.
				bottom = sign * thickness / 2;
				depth = -sign * SurfaceSlabDepth;
				break;

			default:
				polygon = Polygon2D.FromRegion(plate.Geometry, 0.3490658503988659);
				bottom = -thickness / 2;
				depth = thickness;
				break;
		}

		into.Add(frame.Prism(polygon, new Vector3D(0, 0, depth),
			lcs.ToGlobal(new Point3D(0, 0, bottom + cut.Offset), true), lcs.AxisX, lcs.AxisY, lcs.AxisZ));
	}

	/// <summary>
	/// A member cutter's physical segments.
	/// </summary>
	/// <param name="cutter">
	/// The cutter.
	/// </param>
	/// <returns>
	/// The cutter's physical segments; none if the cutter is not a member.
	/// </returns>
	private static PhysicalSegment[] SegmentsOf(ViewModel3DBase cutter)
	{
		return cutter switch
		{
			SourcePhysicalMember1DViewModel3D member => member.Segments.ToArray().Select(PhysicalSegment.Of).ToArray(),
			DesignMember1DViewModel3D member => member.Segments.ToArray().Select(PhysicalSegment.Of).ToArray(),
			_ => Array.Empty<PhysicalSegment>()
		};
	}

	private static void AddMember(List<PartCut> into, MemberCutOperation cut, CoordinateSystem lcs,
		PhysicalSegment[] segments, PartFrame frame)
	{
		Vector3D axisY = lcs.ToGlobal(new Vector3D(0, 1, 0));
		Vector3D axisZ = lcs.ToGlobal(new Vector3D(0, 0, 1));
		Vector3D axisX = lcs.ToGlobal(new Vector3D(1, 0, 0));

		foreach (PhysicalSegment segment in segments)
		{
			// The eccentricities shift both ends of the segment before it is swept.
			Point3D begin = segment.Segment.StartPoint + segment.EccentricityBegin;
			Vector3D direction = segment.Segment.EndPoint + segment.EccentricityEnd - begin;

			CrossSectionViewModel3D section = segment.CrossSectionStart;

			// Each region of the cross-section is swept along the segment; a real-shape cut uses its box.
			foreach (Region2D region in section.Geometry.Regions.ToArray())
			{
				// Only the region's outer outline is taken, so a hollow region cuts as if it were
				// solid.
				Polygon2D outline = MemberSegmentMeshes.Turned(
					Polygon2D.FromRegion(new Region2D(region.Outline), 0.3490658503988659),
					segment.MirrorY,
					mirrorZ: false,
					rotation: section.CrossSectionRotation);

				// The direction stays in the cutter's own components, reordered as Y, Z, X to
				// match the axes passed after it. The section's plane is then the cutter's Y-Z
				// plane, and the sweep runs along the segment.
				PrismCut prism = frame.Prism(outline,
					new Vector3D(direction.DirectionY, direction.DirectionZ, direction.DirectionX),
					lcs.ToGlobal(begin, true), axisY, axisZ, axisX);

				into.Add(cut.Method == CutMethod.RealShape ? prism.Box() : prism);
			}
		}
	}

	/// <summary>
	/// Adds a negative-volume operation's outline swept along its LCS Z.
	/// </summary>
	/// <param name="into">
	/// Where the cuts are added.
	/// </param>
	/// <param name="outline">
	/// The outline, in its own plane.
	/// </param>
	/// <param name="lcs">
	/// The outline's coordinate system, in world space.
	/// </param>
	/// <param name="bottom">
	/// The Z the swept prism starts at, in <paramref name="lcs"/>.
	/// </param>
	/// <param name="depth">
	/// The prism's extent along <paramref name="lcs"/>'s Z.
	/// </param>
	/// <param name="offset">
	/// The operation's offset along <paramref name="lcs"/>'s Z.
	/// </param>
	/// <param name="frame">
	/// The part's frame.
	/// </param>
	private static void AddNegativeVolume(List<PartCut> into, Region2D outline, CoordinateSystem lcs, double bottom,
		double depth, double offset, PartFrame frame)
	{
		// Zero-thick or backwards operations have no material left to cut with.
		if (depth <= 0)
		{
			return;
		}

		into.Add(frame.Prism(Polygon2D.FromRegion(outline, 0.3490658503988659), new Vector3D(0, 0, depth),
			lcs.ToGlobal(new Point3D(0, 0, bottom + offset), true), lcs.AxisX, lcs.AxisY, lcs.AxisZ));
	}

	/// <summary>
	/// The bounding box of a part's own outline, sharp corners: the Real-shape cut-back's solid cutter.
	/// </summary>
	/// <param name="outline">
	/// The outline.
	/// </param>
	/// <returns>
	/// The box.
	/// </returns>
	private static Polygon2D Box(PolyLine2D outline)
	{
		// The box is seeded with the start point and then compared against each point of the
		// tessellated outline, so arc bulges are included.
		Polygon2D polygon = Polygon2D.FromRegion(new Region2D(outline), 0.3490658503988659);
		double minX = outline.StartPoint.X;
		double maxX = minX;
		double minY = outline.StartPoint.Y;
		double maxY = minY;

		foreach (Point2D point in polygon.Outer)
		{
			minX = Math.Min(minX, point.X);
			maxX = Math.Max(maxX, point.X);
			minY = Math.Min(minY, point.Y);
			maxY = Math.Max(maxY, point.Y);
		}

		return Rectangle(minX, minY, maxX, maxY);
	}

	/// <summary>
	/// A closed rectangle's corners, in order.
	/// </summary>
	/// <param name="minX">
	/// The left edge.
	/// </param>
	/// <param name="minY">
	/// The bottom edge.
	/// </param>
	/// <param name="maxX">
	/// The right edge.
	/// </param>
	/// <param name="maxY">
	/// The top edge.
	/// </param>
	/// <returns>
	/// A counter-clockwise rectangle.
	/// </returns>
	internal static Polygon2D Rectangle(double minX, double minY, double maxX, double maxY)
	{
		// The corners are in counter-clockwise order when minX < maxX and minY < maxY.
		return new Polygon2D(new[]
		{
			new Point2D(minX, minY), new Point2D(maxX, minY), new Point2D(maxX, maxY), new Point2D(minX, maxY)
		});
	}

	/// <summary>
	/// Carries world-space geometry into the part's own coordinates, relative to the mesh origin.
	/// </summary>
	/// <param name="Lcs">
	/// The part's coordinate system, in world space.
	/// </param>
	/// <param name="Origin">
	/// The origin the part's mesh is built around.
	/// </param>
	private readonly record struct PartFrame(CoordinateSystem Lcs, Point3D Origin)
	{
		/// <summary>
		/// A world point, taken into the part's own coordinates.
		/// </summary>
		/// <param name="world">
		/// The world point.
		/// </param>
		/// <returns>
		/// The part-local point.
		/// </returns>
		public Point3D Point(Point3D world)
		{
			Point3D local = Lcs.ToLocal(world, true);

			// The origin is subtracted after the conversion, so Origin is taken in part-local
			// coordinates. A local point (105,20,0) with origin (100,0,0) gives (5,20,0).
			return new Point3D(local.X - Origin.X, local.Y - Origin.Y, local.Z - Origin.Z);
		}

		/// <summary>
		/// A world direction, taken into the part's own coordinates.
		/// </summary>
		/// <param name="world">
		/// The world direction.
		/// </param>
		/// <returns>
		/// The part-local direction.
		/// </returns>
		public Vector3D Direction(Vector3D world) => Lcs.ToLocal(world);

		/// <summary>
		/// The sweep passes through unchanged because it is expressed in the prism's own axes. Only
		/// the origin and the axes are carried into part coordinates.
		/// </summary>
		public PrismCut Prism(Polygon2D outline, Vector3D sweep, Point3D worldOrigin, Vector3D worldAxisX,
			Vector3D worldAxisY, Vector3D worldAxisZ)
		{
			return new PrismCut(outline, sweep, Point(worldOrigin), Direction(worldAxisX), Direction(worldAxisY),
				Direction(worldAxisZ));
		}
	}
}

/// <summary>
/// One cut-back of a part, in the part's own coordinates.
/// </summary>
internal abstract record PartCut;

/// <summary>
/// Cuts a part by a plane.
/// </summary>
/// <param name="Point">
/// A point on the plane.
/// </param>
/// <param name="Normal">
/// The plane's normal.
/// </param>
internal sealed record HalfSpaceCut(Point3D Point, Vector3D Normal) : PartCut;
