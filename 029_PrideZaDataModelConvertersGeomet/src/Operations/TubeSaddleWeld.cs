using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.DataModel.CrossSections.Shapes.SteelRolled;
using PrideZa.DataModel.Common.Enums;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Recognises welds of a branch tube around the whole perimeter of the main tube.
/// </summary>
internal static class TubeSaddleWeld
{
	/// <summary>
	/// Six lines is the fewest that can pass the 60 degree gap limit, because five evenly spaced
	/// lines leave 72 degree gaps.
	/// </summary>
	private const int MinimumLines = 6;
	private const double MaximumAngularGap = Math.PI / 3;
	private const double WallTolerance = 0.005;
	private const double AxisTolerance = 0.001;

	/// <summary>
	/// Finds whether a weld joins two circular tubes and reports which one is branch and which is main.
	/// </summary>
	/// <param name="weld">Weld to check.</param>
	/// <param name="branch">Branch tube when the weld joins two tubes, otherwise null.</param>
	/// <param name="main">Main tube when the weld joins two tubes, otherwise null.</param>
	/// <returns>True when both parts are distinct circular tubes and the weld lines surround the branch tube.</returns>
	internal static bool IsAllAroundOnTubes(Weld weld, out Member? branch, out Member? main)
	{
		branch = null;
		main = null;
		var parts = weld.ConnectedParts;
		if (parts == null || parts.Count != 2 || weld.EdgePartIndex < 0 || weld.EdgePartIndex > 1)
			return false;
		// The part at EdgePartIndex becomes the branch and the other part becomes the main tube,
		// so swapping the index swaps the roles.
		Member? first = parts[weld.EdgePartIndex] as Member;
		if (first == null || parts[1 - weld.EdgePartIndex] is not Member second || first.Id == second.Id ||
			Tube(first) == null || Tube(second) == null || !LinesSurround(weld.Lines!, first))
			return false;
		branch = first;
		main = second;
		return true;
	}

	/// <summary>
	/// Selects cuts without welds that modify the branch tube and use the main tube, or a negative copy of it.
	/// </summary>
	/// <param name="components">Components from which the cuts are selected.</param>
	/// <param name="branch">Branch tube that is cut.</param>
	/// <param name="main">Main tube that cuts the branch.</param>
	/// <returns>Cuts of the branch by the main tube.</returns>
	internal static IReadOnlyList<CutByMember> CutsOfTheBranch(
		IEnumerable<Entity> components, Member branch, Member main)
	{
		var cuts = new List<CutByMember>();
		cuts.AddRange(components.OfType<CutByMember>()
			.Where(cut => cut.ModifiedObject.Id == branch.Id && HasNoWeld(cut.Weld) &&
				HasNoWeld(cut.FlangeWeld) && IsMainOrItsNegativeCopy(cut.CuttingObject, main)));
		return cuts.AsReadOnly();
	}

	/// <summary>
	/// Determines whether a weld object is absent or has the no-weld type.
	/// </summary>
	/// <param name="weld">Optional weld attached to a cut.</param>
	/// <returns>True when no weld is attached.</returns>
	private static bool HasNoWeld(Weld? weld) => weld == null || weld.WeldType == WeldType.NoWeld;

	/// <summary>
	/// Selects the main tube itself or a negative member with the same radius and axis.
	/// </summary>
	/// <param name="cutting">Member that cuts the branch.</param>
	/// <param name="main">Original main tube.</param>
	/// <returns>True when the cutting member is the main tube or its negative copy.</returns>
	private static bool IsMainOrItsNegativeCopy(Member cutting, Member main)
	{
		if (cutting.Id == main.Id)
			return true;
		SteelRolledCircularHollowSection? cuttingTube = Tube(cutting), mainTube = Tube(main);
		return cutting.ConnectedMemberType == ConnectedElementRole.Negative &&
			cuttingTube != null && mainTube != null && Math.Abs(cuttingTube.Radius - mainTube.Radius) <= 0.001 &&
			SameAxis(cutting, main);
	}

	/// <summary>
	/// Determines whether all segments use a circular hollow section profile.
	/// </summary>
	/// <param name="member">Member to inspect.</param>
	/// <returns>The profile of the first segment when all segments use a circular hollow section, otherwise null.</returns>
	internal static SteelRolledCircularHollowSection? Tube(Member member)
	{
		// An empty segment list also yields null. Only the first segment's profile is returned,
		// and it is taken as representative once every segment has passed the check.
		if (member.MemberSegments.Count <= 0 || !member.MemberSegments.All(segment =>
			segment.StartCrossSection is PrideZa.DataModel.Source.CrossSections.SingleMaterialCrossSection cross && cross.Shape is SteelRolledCircularHollowSection))
			return null;
		return (SteelRolledCircularHollowSection)((PrideZa.DataModel.Source.CrossSections.SingleMaterialCrossSection)
			member.MemberSegments[0].StartCrossSection).Shape;
	}

	/// <summary>
	/// Verifies that the endpoints of the second member's first segment lie on the line of the first member within tolerance.
	/// </summary>
	/// <param name="a">First member.</param>
	/// <param name="b">Second member.</param>
	/// <returns>True when both axes match.</returns>
	private static bool SameAxis(Member a, Member b)
	{
		// Only first segments are compared. The check is one-sided: b's endpoints are measured
		// against a's infinite line.
		if (a.MemberSegments.Count == 0 || b.MemberSegments.Count == 0 ||
			a.MemberSegments[0].Segment is not LineSegment3D line ||
			b.MemberSegments[0].Segment is not LineSegment3D other)
			return false;
		return DistanceToLine(other.StartPoint, line) <= AxisTolerance && DistanceToLine(other.EndPoint, line) <= AxisTolerance;
	}

	/// <summary>
	/// Calculates the shortest three-dimensional distance from a point to an infinite line.
	/// </summary>
	/// <param name="point">Point to measure from.</param>
	/// <param name="line">Line through the segment's endpoints.</param>
	/// <returns>Perpendicular distance in model units.</returns>
	private static double DistanceToLine(Point3D point, LineSegment3D line)
	{
		double lx = line.EndPoint.X - line.StartPoint.X, ly = line.EndPoint.Y - line.StartPoint.Y, lz = line.EndPoint.Z - line.StartPoint.Z;
		double px = point.X - line.StartPoint.X, py = point.Y - line.StartPoint.Y, pz = point.Z - line.StartPoint.Z;
		// A zero-length line makes the division give NaN or infinity. Either way the caller's
		// tolerance test fails.
		double length = Math.Sqrt(lx * lx + ly * ly + lz * lz);
		double cross1 = ly * pz - lz * py, cross2 = lz * px - lx * pz, cross3 = lx * py - ly * px;
		return Math.Sqrt(cross1 * cross1 + cross2 * cross2 + cross3 * cross3) / length;
	}

	/// <summary>
	/// Verifies that weld lines form a full angular perimeter on the tube wall.
	/// </summary>
	/// <param name="lines">Weld line geometry.</param>
	/// <param name="tube">Selected branch tube.</param>
	/// <returns>True when all lines are on the wall and no angular gap exceeds 60 degrees.</returns>
	internal static bool LinesSurround(IReadOnlyList<WeldLine> lines, Member tube)
	{
		SteelRolledCircularHollowSection? section = Tube(tube);
		if (section == null || lines.Count < 6 || tube.MemberSegments[0].Segment is not LineSegment3D axis)
			return false;
		double axisX = axis.EndPoint.X - axis.StartPoint.X, axisY = axis.EndPoint.Y - axis.StartPoint.Y, axisZ = axis.EndPoint.Z - axis.StartPoint.Z;
		double axisLength = Math.Sqrt(axisX * axisX + axisY * axisY + axisZ * axisZ);
		if (axisLength <= 0) return false;
		axisX /= axisLength; axisY /= axisLength; axisZ /= axisLength;
		double helperX, helperY, helperZ;
		// The helper must not be nearly parallel to the axis, or the cross product below would be
		// close to zero and normalising it unstable.
		if (Math.Abs(axisX) < 0.9) { helperX = 1; helperY = 0; helperZ = 0; }
		else { helperX = 0; helperY = 1; helperZ = 0; }
		double u1 = axisY * helperZ - axisZ * helperY, u2 = axisZ * helperX - axisX * helperZ, u3 = axisX * helperY - axisY * helperX;
		double uLength = Math.Sqrt(u1 * u1 + u2 * u2 + u3 * u3); u1 /= uLength; u2 /= uLength; u3 /= uLength;
		// u and v are unit vectors perpendicular to the axis and to each other, so Atan2 gives
		// each line's angle around the tube in the range -pi to pi.
		double v1 = axisY * u3 - axisZ * u2, v2 = axisZ * u1 - axisX * u3, v3 = axisX * u2 - axisY * u1;
		var angles = new List<double>(lines.Count);
		foreach (WeldLine line in lines)
		{
			// Each weld line is represented by its midpoint, measured from the axis start.
			double qx = (line.Start.X + line.End.X) / 2 - axis.StartPoint.X;
			double qy = (line.Start.Y + line.End.Y) / 2 - axis.StartPoint.Y;
			double qz = (line.Start.Z + line.End.Z) / 2 - axis.StartPoint.Z;
			double along = qx * axisX + qy * axisY + qz * axisZ;
			double radialX = qx - along * axisX, radialY = qy - along * axisY, radialZ = qz - along * axisZ;
			double radial = Math.Sqrt(radialX * radialX + radialY * radialY + radialZ * radialZ);
			// The midpoint must lie in the wall band from the inner face to the outer face,
			// widened by 0.005 on each side. For example, radius 0.1 and thickness 0.01 accept
			// 0.085 to 0.105.
			if (radial < section.Radius - section.Thickness - WallTolerance || radial > section.Radius + WallTolerance)
				return false;
			angles.Add(Math.Atan2(radialX * v1 + radialY * v2 + radialZ * v3, radialX * u1 + radialY * u2 + radialZ * u3));
		}
		angles.Sort();
		// This is the wrap-around gap between the last and first angle, so a cluster on one side
		// fails. For example, angles from -1 to 1 leave a gap of about 4.28.
		double largestGap = 2 * Math.PI - (angles[^1] - angles[0]);
		for (int i = 1; i < angles.Count; i++) largestGap = Math.Max(largestGap, angles[i] - angles[i - 1]);
		// Six evenly spaced lines give gaps of exactly pi/3 and still pass.
		return largestGap <= Math.PI / 3;
	}
}
