using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.ConnectionDesign.Cuts;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Design;
using PrideZa.ModelCoordinator.Presentation3D.ViewModels.Source;

namespace PrideZa.ModelCoordinator.Renderer;

/// <summary>
/// How far a cut member is extruded. A member end that a cutter reaches is stretched along the member by the reach of
/// its cross-section, so a slanted cut there trims a full section instead of leaving a gap; ends no cutter reaches, and
/// the inner ends of a member's segments, stay where they are.
/// </summary>
internal static class MemberExtrusionExtent
{
	public static (Point3D Start, Point3D End) ForSegment(
		Point3D start,
		Point3D end,
		CrossSectionGeometryViewModel3D startGeometry,
		CrossSectionGeometryViewModel3D endGeometry,
		double startRotation,
		double endRotation,
		Vector3D eccentricityBegin,
		Vector3D eccentricityEnd,
		IReadOnlyList<CutOperation> cuts,
		CoordinateSystem lcs,
		bool first,
		bool last,
		string name,
		ICutExtentLogger? logger)
	{
		Vector3D along = end - start;
		if (along.Magnitude < PartCuts.Tolerance)
		{
			logger?.CutExtentNotFound(name, "the segment has no length");
			return (start, end);
		}

		// The rotation turns the section in its plane, which the circle round its bounds already covers.
		double reach = Math.Max(Reach(startGeometry), Reach(endGeometry));
		if (reach <= 0)
		{
			logger?.CutExtentNotFound(name, "the cross-section has no outline");
			return (start, end);
		}

		Vector3D direction = along.Normalize;
		Point3D extentStart = first && Reached(lcs.ToGlobal(start + eccentricityBegin, true), cuts, reach)
			? start + direction * -reach
			: start;
		Point3D extentEnd = last && Reached(lcs.ToGlobal(end + eccentricityEnd, true), cuts, reach)
			? end + direction * reach
			: end;
		return (extentStart, extentEnd);
	}

	/// <summary>The radius of the circle round the bounds of the section's regions.</summary>
	private static double Reach(CrossSectionGeometryViewModel3D geometry)
	{
		if (!geometry.Regions.TryComputeBounds(out var bounds))
		{
			return 0;
		}

		double x = Math.Max(Math.Abs(bounds.MinX), Math.Abs(bounds.MaxX));
		double y = Math.Max(Math.Abs(bounds.MinY), Math.Abs(bounds.MaxY));
		return Math.Sqrt(x * x + y * y);
	}

	/// <summary>True when a cut's plane or cutter lies within <paramref name="reach"/> of the end at <paramref name="world"/>.</summary>
	private static bool Reached(Point3D world, IReadOnlyList<CutOperation> cuts, double reach)
	{
		foreach (CutOperation cut in cuts)
		{
			bool reached = cut switch
			{
				WorkPlaneCutOperation plane when plane.Normal.Magnitude >= 1e-12
					=> Math.Abs((world - (plane.Origin + plane.Normal.Normalize * plane.Offset)) | plane.Normal.Normalize) <= reach,
				PlateCutOperation { Cutter: PlateViewModel3D plate }
					=> Math.Abs((world - plate.LCS.Origin) | plate.LCS.AxisZ.Normalize) <= reach + plate.Thickness / 2 + Math.Abs(cut.Offset),
				MemberCutOperation { Cutter: { } cutter }
					=> LinesOf(cutter).Any(line => Distance(world, line.Start, line.End) <= reach + line.Reach),
				_ => false,
			};

			if (reached)
			{
				return true;
			}
		}

		return false;
	}

	private static IEnumerable<(Point3D Start, Point3D End, double Reach)> LinesOf(ViewModel3DBase cutter)
	{
		IEnumerable<MemberSegmentViewModel3DBase> segments = cutter switch
		{
			SourcePhysicalMember1DViewModel3D member => member.Segments,
			DesignMember1DViewModel3D member => member.Segments,
			_ => [],
		};

		return segments.Select(segment => (
			cutter.LCS.ToGlobal(segment.Segment.StartPoint, true),
			cutter.LCS.ToGlobal(segment.Segment.EndPoint, true),
			Math.Max(Reach(segment.CrossSectionStart.Geometry), Reach(segment.CrossSectionEnd.Geometry))));
	}

	/// <summary>The distance from <paramref name="point"/> to the line piece from <paramref name="a"/> to <paramref name="b"/>.</summary>
	private static double Distance(Point3D point, Point3D a, Point3D b)
	{
		Vector3D ab = b - a;
		double squared = ab.MagnitudeSquared;
		double share = squared < 1e-24 ? 0 : Math.Clamp(((point - a) | ab) / squared, 0, 1);
		return (point - (a + ab * share)).Magnitude;
	}
}
