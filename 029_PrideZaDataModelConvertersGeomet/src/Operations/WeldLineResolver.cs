using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Converters.Geometric;
using PrideZa.DataModel.Converters.Geometric.Diagnostics;
using PrideZa.DataModel.Converters.Geometric.Operations.Common;
using PrideZa.DataModel.CrossSections.Services;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.CrossSections.Services;
using PrideZa.DataModel.Source.Physical.Entities;
using ConnectionEntity = PrideZa.DataModel.Entity;
using PrideZa.DataModel.Common.Geometry3D;
using Member = PrideZa.DataModel.Source.Physical.Entities.Member;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Turns a <see cref="Weld"/> made of lines into one weld per group of lines that resolve to the same
/// pair of plates. The edge and the surface part are each a <c>Plate</c> or a <c>Member</c>; a member
/// is decomposed into its cross-section plates.
/// </summary>
internal static class WeldLineResolver
{
	// How far beyond half the plate thickness a line may lie from an edge plate's mid-plane.
	private const double EdgePlaneTolerance = 0.003; // m
	
	/// <summary>
	/// How far beyond half the plate thickness a line may lie from a surface plate's mid-plane or
	/// from a surface member plate's centreline.
	/// </summary>
	private const double SurfacePlaneTolerance = 0.005; // m
	
	// How far outside a surface plate's outline a line may lie and still count as on its face.
	internal const double OutlineTolerance = 0.003; // m
	
	// Two line endpoints are the same point when they agree within a tenth of a millimetre.
	private const double KeyResolution = 0.0001; // m
	
	/// <summary>
	/// <para>
	/// Matches the lines of a weld to the plates of the connected parts and returns one group per
	/// distinct pair of plates the lines resolve to. The first group keeps the source weld name.
	/// </para>
	/// <para>
	/// Returns <c>null</c> when the weld cannot be used or a line matches no plate; the reason is logged.
	/// </para>
	/// </summary>
	internal static IReadOnlyList<WeldLineGroup> Resolve(IConverterContext<ConnectionEntity, ConnectionEntity> ctx, Weld weld, ISourceCrossSectionGeometryFactory geometryFactory, IConnectionConverterLogger logger, string connectionName, IReadOnlyDictionary<Guid, ConnectionEntity> memberGeometricEntities)
	{
		// A weld with no lines is dropped without a log entry.
		if (weld.Lines.Count == 0)
			return null;
		// A null part list counts as zero parts and is logged as such.
		var parts = weld.ConnectedParts?.ToList() ?? [];
		string? reason = null;
		// Checks run in order, and only the first failing reason is logged.
		if (parts.Count != 2)
			reason = $"the weld joins {parts.Count} parts, not 2";
		else if (weld.EdgePartIndex < 0 || weld.EdgePartIndex >= parts.Count)
			reason = "the source names no edge part";
		else if (!OperationConverterHelpers.HasThroat(weld))
			reason = $"the throat is {weld.Thickness}";
		else if (weld.Lines.Any(l => Geometry3DMath.Distance(l.Start, l.End) < KeyResolution))
			reason = "a line has no length";
		if (reason != null)
		{
			logger.WeldLinesNotUsed(connectionName, weld.Name, reason);
			return null;
		}
		
		// FrameOf gives null for a plate or a member whose section cannot be decomposed.
		var edge = new Part(parts[weld.EdgePartIndex], FrameOf(parts[weld.EdgePartIndex], geometryFactory));
		// Exactly two parts and an in-range index are checked above, so 1 - index is the other
		// part.
		var otherPart = parts[1 - weld.EdgePartIndex];
		var other = new Part(otherPart, FrameOf(otherPart, geometryFactory));
		
		// A plate that lies across a closed member section is the edge, and the member is the surface.
		if (IsPlateAcrossMember(edge, other, weld.Lines, memberGeometricEntities))
		{
			// After the swap the plate's lines are checked against its mid-plane, and the member
			// is decomposed as the surface.
			var swap = other;
			other = edge;
			edge = swap;
		}
		
		// An edge member whose lines surround the section is taken whole rather than split into its plates.
		var edgeComposed = edge.Frame is { } edgeFrame
			&& SurroundsEnd(edgeFrame, weld.Lines)
			&& (edgeFrame.IsClosedLoop || weld.Lines.Any(l => !TryAssignEdge(edge, SamplesOf(l), out _, out _)));
		// The surface is taken whole only beside a composed edge and when its section is closed.
		var surfaceComposed = edgeComposed && other.Frame is { IsClosedLoop: true };
		var assignments = new List<Assignment>(weld.Lines.Count);
		// Flipping each line to its canonical direction and sorting by key makes the groups, names
		// and keys independent of source line order and direction.
		foreach (var line in weld.Lines.Select(Canonical).OrderBy(KeyOf))
		{
			var points = SamplesOf(line);
			int edgePlate = -1;
			int surfacePlate = -1;
			// A composed side is never assigned and keeps plate -1. The first side that fails sets
			// the reason that gets logged.
			if (!edgeComposed && !TryAssignEdge(edge, points, out edgePlate, out reason)
				|| !surfaceComposed && !TryAssignSurface(other, points, out surfacePlate, out reason))
			{
				logger.WeldLinesNotUsed(connectionName, weld.Name, reason);
				return null;
			}
			
			assignments.Add(new Assignment(line, edgePlate, surfaceComposed ? -1 : surfacePlate));
		}
		
		// Groups are keyed by plate pair and ordered by their lowest line key, since the lines are
		// already sorted. The group nearest the weld's midpoint is then moved to the front, so it
		// keeps the source name.
		var groups = OrderGroups(assignments.GroupBy(a => (a.EdgePlate, a.SurfacePlate)).Select(g => g.ToList()).OrderBy(g => KeyOf(g[0].Line)).ToList(), Midpoint(weld.Start, weld.End));
		var result = new List<WeldLineGroup>(groups.Count);
		for (int i = 0; i < groups.Count; i++)
		{
			var assignment = groups[i];
			var groupLines = assignment.Select(a => a.Line).ToList();
			// Other weld properties carry over. A weld "W" split three ways becomes "W", "W#1" and
			// "W#2", and an empty OriginalModelId stays as it is.
			var groupWeld = weld with {
				Start = groupLines[0].Start,
				End = groupLines[0].End,
				Lines = groupLines,
				Name = i == 0 ? weld.Name : $"{weld.Name}#{i}",
				OriginalModelId = i == 0 || string.IsNullOrEmpty(weld.OriginalModelId) ? weld.OriginalModelId : $"{weld.OriginalModelId}#{i}"
			};
			// One group that cannot build operands drops the whole weld, so no partial set of
			// groups is returned.
			if (!TryBuildOperands(ctx, groupWeld, edge, other, assignment[0].EdgePlate, assignment[0].SurfacePlate, geometryFactory, memberGeometricEntities, logger, connectionName, out var operands, out reason))
			{
				logger.WeldLinesNotUsed(connectionName, weld.Name, reason);
				return null;
			}
			
			// The key joins both part ids, both plate indexes (-1 when taken whole) and the sorted
			// line keys. The same lines on the same plates always give the same key.
			var key = $"{edge.Entity.Id}:{assignment[0].EdgePlate}|{other.Entity.Id}:{assignment[0].SurfacePlate}#" + string.Join(";", groupLines.Select(l => KeyOf(l).ToString()));
			result.Add(new WeldLineGroup(groupWeld, operands, key));
		}
		
		// This logs the source line count against the number of welds produced.
		logger.WeldBuiltFromLines(connectionName, weld.Name, weld.Lines.Count, result.Count);
		return result;
	}
	
	private static bool TryBuildOperands(IConverterContext<ConnectionEntity, ConnectionEntity> ctx, Weld groupWeld, Part edge, Part surface, int edgePlate, int surfacePlate, ISourceCrossSectionGeometryFactory geometryFactory, IReadOnlyDictionary<Guid, ConnectionEntity> memberGeometricEntities, IConnectionConverterLogger logger, string connectionName, out WeldOperationFactory.Operands operands, out string reason)
	{
		operands = null;
		reason = null;
		// A closed member surface taken whole needs no plate target.
		var bareSurface = surfacePlate < 0 && surface.Frame is { IsClosedLoop: true };
		// The edge never requires a plate and falls back to the whole member. The surface requires
		// one unless it is a closed member taken whole.
		if (!TryResolveTarget(ctx, edge, edgePlate, memberGeometricEntities, requirePlate: false, out var edgeTarget, out reason) || !TryResolveTarget(ctx, surface, surfacePlate, memberGeometricEntities, requirePlate: !bareSurface, out var surfaceTarget, out reason))
			return false;
		// The surface plate index is passed only when a plate was assigned.
		var placement = WeldPlacementResolver.ResolvePlacement(edge.Entity, surface.Entity, groupWeld, geometryFactory, memberGeometricEntities, logger, connectionName, surfacePlate >= 0 ? surfacePlate : null);
		logger.WeldOperandsBuilt(connectionName, groupWeld.Name, WeldOperationFactory.DescribePart(edge.Entity), WeldOperationFactory.DescribePart(surface.Entity), WeldOperationFactory.DescribeTarget(edgeTarget), WeldOperationFactory.DescribeTarget(surfaceTarget));
		// Between two plates, the edge segments of the edge plate that carry the weld and, for a partial
		// weld, its clearance from the segment ends.
		IReadOnlyList<int> edgePlateWeldIndexes = null;
		(double Begin, double End)? cornerClearance = null;
		// Edge segment indexes are derived only for a surface weld between two plates. Otherwise
		// they and the clearance stay null.
		if (edge.Entity is Plate edgeSourcePlate && surface.Entity is Plate surfaceSourcePlate && placement == WeldPlacement.Surface)
		{
			var derived = PlateEdgeIndex.ResolveWeld(edgeSourcePlate, surfaceSourcePlate, groupWeld.Lines);
			// No weldable segment is logged but does not fail, and the indexes stay null.
			if (derived is { Indexes.Count: 0 })
			{
				logger.WeldEdgePlateHasNoWeldableSegment(connectionName, groupWeld.Name, edgeSourcePlate.Name, surfaceSourcePlate.Name);
			}
			else if (derived is { } typed)
			{
				
				if (typed.UnmatchedLines > 0)
				{
					logger.WeldLinesOffEdgeSegments(connectionName, groupWeld.Name, typed.UnmatchedLines, edgeSourcePlate.Name, surfaceSourcePlate.Name);
				}
				edgePlateWeldIndexes = typed.Indexes;
				cornerClearance = typed.IsPartial ? (typed.BeginOffset, typed.EndOffset) : null;
			}
			else
			{
				// An index that cannot be derived is logged, and the operands are still built
				// without it.
				logger.WeldEdgeIndexNotDerived(connectionName, groupWeld.Name, edgeSourcePlate.Name, surfaceSourcePlate.Name);
			}
		}
		operands = new WeldOperationFactory.Operands(edgeTarget, surfaceTarget, placement, edgePlateWeldIndexes, cornerClearance);
		return true;
	}
	
	private static bool TryResolveTarget(IConverterContext<ConnectionEntity, ConnectionEntity> ctx, Part part, int plateIndex, IReadOnlyDictionary<Guid, ConnectionEntity> memberGeometricEntities, bool requirePlate, out TargetBase target, out string reason)
	{
		target = null;
		reason = null;
		if (part.Entity is Member sourceMember)
		{
			var geoMember = WeldEdgeSurfaceOrder.ResolveMember(sourceMember, memberGeometricEntities);
			if (geoMember is null)
			{
				reason = "member " + sourceMember.Name + " is not part of the connection";
				return false;
			}
			// A member operand targets one of its cross-section plates when it carries plate targets.
			var memberOwnsPlate = WeldOperandTargets.HasMemberPlateTarget(geoMember);
			// Plate -1 means the member is taken whole or has no frame, so it gets a plate target
			// only with a valid index.
			if (plateIndex >= 0 && memberOwnsPlate)
			{
				target = OperationConverterHelpers.CreateFastenerTarget(geoMember, plateIndex);
			}
			else if (requirePlate)
			{
				reason = "member " + sourceMember.Name + " carries no plate target";
				return false;
			}
			else
			{
				target = OperationConverterHelpers.CreateTarget(geoMember);
			}
		}
		else
		{
			target = OperationConverterHelpers.CreateTarget(ctx.Import<ConnectionEntity>(part.Entity));
		}
		if (target is null)
		{
			reason = part.Entity.GetType().Name + " gives no operand target";
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Whether the surface part is a plate lying across the closed section of the edge member: every
	/// line sample lies clear of the member's ends and the plate's outline lies within the section.
	/// </summary>
	private static bool IsPlateAcrossMember(Part edge, Part surface, IReadOnlyList<WeldLine> lines, IReadOnlyDictionary<Guid, ConnectionEntity> memberGeometricEntities)
	{
		if (edge.Entity is not Member member
			|| edge.Frame is not { IsClosedLoop: true } frame
			|| surface.Entity is not Plate plate
			|| WeldEdgeSurfaceOrder.ResolveMember(member, memberGeometricEntities) is not ConnectedMember
			|| member.MemberSegments is not { Count: 1 } segments
			|| !OperationConverterHelpers.IsPlateAcrossMemberAxis(plate, member))
		{
			return false;
		}
		var start = segments[0].Segment.StartPoint;
		var axis = Geometry3DMath.Subtract(segments[0].Segment.EndPoint, start);
		var length = Geometry3DMath.Magnitude(axis);
		axis = Geometry3DMath.Scale(axis, 1.0 / length);
		// The lines must lie more than four plate thicknesses from either end of the member axis.
		var reach = EndReach * plate.Thickness;
		// With a 10 mm plate, reach is 0.04 m, so on a 1 m member every sample must lie strictly
		// between 0.04 and 0.96 m along the axis.
		bool onPlate = lines.SelectMany(SamplesOf).All(point =>
		{
			var along = Geometry3DMath.Dot(Geometry3DMath.Subtract(point, start), axis);
			return along > reach && along < length - reach;
		});
		if (!onPlate)
		{
			return false;
		}
		// The box spans the centreline endpoints only, without plate thickness, widened by
		// InsideTolerance on each side.
		double minX = frame.Plates.Min(p => Math.Min(p.CenterLine.StartPoint.X, p.CenterLine.EndPoint.X)) - InsideTolerance;
		double maxX = frame.Plates.Max(p => Math.Max(p.CenterLine.StartPoint.X, p.CenterLine.EndPoint.X)) + InsideTolerance;
		double minY = frame.Plates.Min(p => Math.Min(p.CenterLine.StartPoint.Y, p.CenterLine.EndPoint.Y)) - InsideTolerance;
		double maxY = frame.Plates.Max(p => Math.Max(p.CenterLine.StartPoint.Y, p.CenterLine.EndPoint.Y)) + InsideTolerance;
		return OperationConverterHelpers.OutlineVertices(plate.Geometry).All(vertex =>
		{
			var point = OperationConverterHelpers.ToGlobal(plate.LCS, vertex.Item1, vertex.Item2);
			var (x, y) = frame.ProjectAboutCentroid(point);
			return x >= minX && x <= maxX && y >= minY && y <= maxY;
		});
	}
	
	private static Point3D[] SamplesOf(WeldLine line)
	{
		// Both ends and the middle of a straight line.
		return [line.Start, Midpoint(line.Start, line.End), line.End];
	}
	
	private static bool SurroundsEnd(OperationConverterHelpers.MemberSectionFrame frame, IReadOnlyList<WeldLine> lines)
	{
		double halfThickness = frame.Plates.Max(p => p.Thickness);
		var xs = frame.Plates.SelectMany(p => new[] { p.CenterLine.StartPoint.X, p.CenterLine.EndPoint.X }).ToList();
		var ys = frame.Plates.SelectMany(p => new[] { p.CenterLine.StartPoint.Y, p.CenterLine.EndPoint.Y }).ToList();
		// Resolve rejects empty line lists before this point, so the Max and Min calls below
		// always have points.
		var points = lines.SelectMany(l => new[] { l.Start, l.End }).Select(frame.ProjectAboutCentroid).ToList();
		double spanX = points.Max(p => p.Item1) - points.Min(p => p.Item1);
		double spanY = points.Max(p => p.Item2) - points.Min(p => p.Item2);
		// A section whose centrelines span 0.2 by 0.1 m with 10 mm plates needs lines spanning at
		// least 0.8 × 0.21 = 0.168 m in X and 0.8 × 0.11 = 0.088 m in Y.
		return spanX >= SurroundShare * (xs.Max() - xs.Min() + halfThickness)
		&& spanY >= SurroundShare * (ys.Max() - ys.Min() + halfThickness);
	}
	
	/// <summary>
	/// Checks that a line lies in the mid-plane of an edge plate, or assigns it to the cross-section
	/// plate of an edge member whose mid-plane it lies in.
	/// </summary>
	private static bool TryAssignEdge(Part edge, Point3D[] samples, out int plateIndex, out string reason)
	{
		plateIndex = -1;
		reason = null;
		if (edge.Entity is Plate plate)
		{
			// Item3 is the offset from the plate's mid-plane. A 10 mm plate accepts up to 5 + 3 =
			// 8 mm.
			if (samples.Any(s => Math.Abs(OperationConverterHelpers.ToPlateLocal(plate, s).Item3) > plate.Thickness / 2 + EdgePlaneTolerance))
			{
				reason = "the line is not in the mid-plane of edge plate " + plate.Name;
				return false;
			}
			return true;
		}
		if (edge.Entity is Member member)
		{
			// An edge member with no frame is accepted as a whole member. A frameless surface
			// member fails instead.
			if (edge.Frame is null)
				return true;
			plateIndex = NearestPlate(edge.Frame, samples, EdgePlaneTolerance);
			if (plateIndex < 0)
			{
				reason = "the line is not in the mid-plane of any plate of edge member " + member.Name;
				return false;
			}
			return true;
		}
		reason = "the edge part is a " + edge.Entity.GetType().Name;
		return false;
	}
	
	/// <summary>
	/// Assigns a line to the surface plate whose faces it lies on.
	/// </summary>
	private static bool TryAssignSurface(Part surface, Point3D[] samples, out int plateIndex, out string reason)
	{
		plateIndex = -1;
		reason = null;
		if (surface.Entity is Plate plate)
		{
			if (!IsOnPlateFace(plate, samples))
			{
				reason = "the line is not at surface plate " + plate.Name;
				return false;
			}
			return true;
		}
		if (surface.Entity is Member member)
		{
			if (surface.Frame is null)
			{
				reason = "surface member " + member.Name + " cannot be decomposed into plates";
				return false;
			}
			plateIndex = NearestPlate(surface.Frame, samples, SurfacePlaneTolerance);
			if (plateIndex < 0)
			{
				reason = "the line is not at any plate of surface member " + member.Name;
				return false;
			}
			return true;
		}
		reason = "the surface part is a " + surface.Entity.GetType().Name;
		return false;
	}
	
	private static OperationConverterHelpers.MemberSectionFrame FrameOf(ConnectionEntity part, ISourceCrossSectionGeometryFactory geometryFactory)
	{
		// Only a member whose cross-section can be decomposed has a section frame.
		return part is Member member && OperationConverterHelpers.TryGetMemberSectionFrame(member, geometryFactory, out var frame) ? frame : null;
	}
	
	/// <summary>
	/// The index of the member cross-section plate whose face the sampled line lies on, or <c>-1</c>.
	/// </summary>
	/// <param name="frame">
	/// The member cross-section frame.
	/// </param>
	/// <param name="samples">
	/// The sampled line.
	/// </param>
	/// <param name="tolerance">
	/// The tolerance.
	/// </param>
	/// <returns>
	/// The index.
	/// </returns>
	private static int NearestPlate(OperationConverterHelpers.MemberSectionFrame frame, Point3D[] samples, double tolerance)
	{
		int result = -1;
		double best = double.MaxValue;
		// Plates are tried in index order and only a distance shorter by more than 1e-9 replaces
		// the best, so on a tie the lowest plate index wins.
		foreach (var plate in frame.Plates.OrderBy(p => p.PlateIndex))
		{
			// On a closed section the end samples are measured with EndDistance.
			var dist = samples.Select((s, i) => frame.IsClosedLoop && i != 1 ? EndDistance(frame, plate, s) : DistanceToCenterLine(frame, plate, s)).Max();
			if (dist > plate.Thickness / 2 + tolerance)
				continue;
			if (dist < best - 1e-9)
			{
				result = plate.PlateIndex;
				best = dist;
			}
		}
		return result;
	}
	
	/// <summary>
	/// The distance of a point from the line through a plate's centreline, when the point lies within
	/// five thicknesses of the centreline itself; otherwise <see cref="double.MaxValue"/>.
	/// </summary>
	private static double EndDistance(OperationConverterHelpers.MemberSectionFrame frame, CrossSectionPlate plate, Point3D point)
	{
		// A sample within five thicknesses of the centreline is measured against its infinite
		// line. For an 8 mm plate that means within 40 mm, and anything farther rules the plate
		// out.
		return DistanceToCenterLine(frame, plate, point) <= 5 * plate.Thickness ? DistanceToCenterLineAxis(frame, plate, point) : double.MaxValue;
	}
	
	private static double DistanceToCenterLineAxis(OperationConverterHelpers.MemberSectionFrame frame, CrossSectionPlate plate, Point3D point)
	{
		var (px, py) = frame.ProjectAboutCentroid(point);
		var p0 = plate.CenterLine.StartPoint;
		var p1 = plate.CenterLine.EndPoint;
		double length = Math.Sqrt((p1.X - p0.X) * (p1.X - p0.X) + (p1.Y - p0.Y) * (p1.Y - p0.Y));
		// A centreline shorter than KeyResolution would divide by almost zero, so the segment
		// distance is used instead. Otherwise this is the cross product divided by the length,
		// which is the perpendicular distance.
		return length < KeyResolution ? DistanceToCenterLine(frame, plate, point) : Math.Abs((p1.X - p0.X) * (p0.Y - py) - (p0.X - px) * (p1.Y - p0.Y)) / length;
	}
	
	private static double DistanceToCenterLine(OperationConverterHelpers.MemberSectionFrame frame, CrossSectionPlate plate, Point3D point)
	{
		var (px, py) = frame.ProjectAboutCentroid(point);
		var p0 = plate.CenterLine.StartPoint;
		var p1 = plate.CenterLine.EndPoint;
		return OperationConverterHelpers.PointToSegmentDistance(px, py, p0.X, p0.Y, p1.X, p1.Y);
	}
	
	private static bool IsOnPlateFace(Plate plate, Point3D[] samples)
	{
		var outline = OperationConverterHelpers.OutlineVertices(plate.Geometry);
		// Fewer than three vertices enclose no face.
		if (outline.Count < 3)
			return false;
		// The margin is at least 3 mm, or the thickness when larger. A 12 mm plate allows 12 mm.
		double margin = Math.Max(plate.Thickness, OutlineTolerance);
		foreach (var s in samples)
		{
			var (x, y, z) = OperationConverterHelpers.ToPlateLocal(plate, s);
			if (Math.Abs(z) > plate.Thickness / 2 + SurfacePlaneTolerance)
				return false;
			// A sample counts when it lies inside the outline or within the margin of its
			// boundary.
			if (!OperationConverterHelpers.PointInPolygon(outline, x, y) && OperationConverterHelpers.DistanceToBoundary(outline, x, y) > margin)
				return false;
		}
		return true;
	}
	
	/// <summary>
	/// Puts the line group nearest to <paramref name="anchor"/> first; the first group takes the source
	/// weld name.
	/// </summary>
	private static List<List<Assignment>> OrderGroups(List<List<Assignment>> groups, Point3D anchor)
	{
		int nearest = 0;
		double best = double.MaxValue;
		for (int i = 0; i < groups.Count; i++)
		{
			// Groups come from GroupBy and are never empty. On a tie within 1e-9 the earlier,
			// lower-keyed group wins.
			double d = groups[i].Min(a => LineProjection.DistanceToSegment(anchor, a.Line.Start, a.Line.End));
			if (d < best - 1e-9)
			{
				nearest = i;
				best = d;
			}
		}
		var result = new List<List<Assignment>>(groups.Count) { groups[nearest] };
		// The remaining groups keep their key order.
		result.AddRange(groups.Where((_, i) => i != nearest));
		return result;
	}
	
	private static WeldLine Canonical(WeldLine line)
	{
		var forward = Directed(line);
		var backward = new LineKey(forward.Ex, forward.Ey, forward.Ez, forward.Sx, forward.Sy, forward.Sz);
		// The line is reversed only when the reversed key compares lower, so its start is always
		// the lower endpoint.
		return backward.CompareTo(forward) >= 0 ? line : line with { Start = line.End, End = line.Start };
	}
	
	private static Point3D Midpoint(Point3D a, Point3D b)
	{
		return Geometry3DMath.Midpoint(a, b);
	}
	
	private sealed record Part(ConnectionEntity Entity, OperationConverterHelpers.MemberSectionFrame Frame);
	
	/// <summary>
	/// A line keyed to the plates it resolved to.
	/// </summary>
	private sealed record Assignment(WeldLine Line, int EdgePlate, int SurfacePlate);
	
	/// <summary>
	/// The endpoints of a line quantised by <see cref="KeyResolution"/>, compared start first, then end.
	/// </summary>
	private readonly record struct LineKey(long Sx, long Sy, long Sz, long Ex, long Ey, long Ez) : System.IComparable<LineKey>
	{
		public int CompareTo(LineKey o)
		{
			// Start coordinates decide first and end coordinates break ties, matching the order
			// used by KeyOf and Canonical.
			int c = Sx.CompareTo(o.Sx);
			if (c != 0)
				return c;
			c = Sy.CompareTo(o.Sy);
			if (c != 0)
				return c;
			c = Sz.CompareTo(o.Sz);
			if (c != 0)
				return c;
			c = Ex.CompareTo(o.Ex);
			if (c != 0)
				return c;
			c = Ey.CompareTo(o.Ey);
			return c != 0 ? c : Ez.CompareTo(o.Ez);
		}
	}
	
	/// <summary>
	/// The key of a line in whichever direction compares lower, so that a line and its reverse share a key.
	/// </summary>
	private static LineKey KeyOf(WeldLine line)
	{
		var forward = Directed(line);
		var backward = new LineKey(forward.Ex, forward.Ey, forward.Ez, forward.Sx, forward.Sy, forward.Sz);
		// This picks the same direction as Canonical, so a line and its reverse share a key.
		return backward.CompareTo(forward) < 0 ? backward : forward;
	}
	
	private static LineKey Directed(WeldLine line)
	{
		// Math.Round rounds halves to even. For example, 1.23456 m becomes 12346.
		static long Quantise(double value) => (long)Math.Round(value / KeyResolution);
		return new LineKey(Quantise(line.Start.X), Quantise(line.Start.Y), Quantise(line.Start.Z), Quantise(line.End.X), Quantise(line.End.Y), Quantise(line.End.Z));
	}
	
	/// <summary>
	/// The share of the section's extent in each direction that the lines must span to surround it.
	/// </summary>
	private const double SurroundShare = 0.8;
	
	/// <summary>
	/// The number of plate thicknesses from a plate's centreline within which an end sample is measured
	/// against the line through that centreline.
	/// </summary>
	private const double CornerReach = 5.0;
	
	/// <summary>
	/// The number of plate thicknesses that a crossing plate's lines must stay clear of the member's ends.
	/// </summary>
	private const double EndReach = 4.0;
	
	/// <summary>
	/// How far outside the section's centreline extent a crossing plate's outline may reach.
	/// </summary>
	private const double InsideTolerance = 0.002;
}
