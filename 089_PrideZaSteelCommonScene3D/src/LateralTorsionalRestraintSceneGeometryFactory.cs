/*
 * Builds wireframe scene geometry for a lateral-torsional restraint area drawn against its
 * supported plate, and gives a scene-size measure taken from beam axes. Create works in the
 * plate's local coordinate system. It turns the supported line into an outline rectangle raised
 * off the plate and may add hatch lines across it. It adds zigzag lateral marks and half-circle
 * torsional marks when those supports are not Free. Each point is placed in plate coordinates,
 * converted to global with ToGcs, then moved along the first segment with Shift. The outline and
 * hatch go into RestraintLines, the marks into RestraintMarks, and the outline corners also become
 * FillCorners.
 */
namespace PrideZa.SteelCommon.Scene3D;

using System;
using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using Point3D = PrideZa.Geometry.Point3D;
using PolyLine3D = PrideZa.Geometry.PolyLine3D;
using Vector3D = CI.Geometry3D.Vector3D;

public static class LateralTorsionalRestraintSceneGeometryFactory
{
	/// <summary>
	/// Added to half the plate thickness before scaling: with thickness 0.02 and scale 1, the
	/// outline is raised by 0.01 + 0.03 = 0.04.
	/// </summary>
	private const double HeightAbovePlate = 0.03;
	private const double ArcRadius = 0.015;
	/// <summary>
	/// Mark spacing used when the area's type is not DiscreteLT; unlike the other lengths here it
	/// is not multiplied by scale.
	/// </summary>
	private const double ContinuousSpacing = 0.1;
	/// <summary>
	/// Number of straight chords that approximate each torsional half circle.
	/// </summary>
	private const int ArcSegments = 12;

	/// <summary>
	/// Returns the space diagonal of the axis-aligned box around the start and end of every beam's
	/// first reference segment; a box spanning 3 by 4 by 0 gives 5.
	/// </summary>
	public static double GetPresentationDiagonal(IEnumerable<IConnectedBeam> beams)
	{
		var bounds = new BoundingBox3D();

		foreach (IConnectedBeam beam in beams)
		{
			ISegment3D axis = beam.ReferenceLine[0];
			bounds.Inflate(axis.StartPoint);
			bounds.Inflate(axis.EndPoint);
		}

		IPoint3D min = bounds.MinimumValue;
		IPoint3D max = bounds.MaximumValue;
		double dx = max.X - min.X;
		double dy = max.Y - min.Y;
		double dz = max.Z - min.Z;

		return Math.Sqrt((dx * dx) + (dy * dy) + (dz * dz));
	}

	/// <summary>
	/// Returns null when the area has no supported line segments or no supported plate; otherwise
	/// the result always holds the outline, and holds hatch and marks only when their conditions
	/// below are met.
	/// </summary>
	public static LateralTorsionalRestraintSceneGeometry? Create(ILateralTorsionalRestraintArea area, double scale)
	{
		IPolyLine3D? line = area.SupportedLine;
		IPlate? plate = area.SupportedPlate;

		if (line?.Segments == null
			|| !line.Segments.Any()
			|| plate == null)
		{
			return null;
		}

		IMatrix44 plateLcs = plate.LCS;
		double outlineHeight = ((plate.Thickness * 0.5) + HeightAbovePlate) * scale;
		double radius = ArcRadius * scale;
		// The hatch and the area's own spacing are used only for DiscreteLT areas; any other type
		// spaces marks by ContinuousSpacing.
		bool hatchContinuous = area.RestraintType == RestraintType.DiscreteLT;
		double spacing = hatchContinuous ? area.DiscreteSpacing : ContinuousSpacing;
		// When the restraint lies inside the beam, the outline and marks are drawn toward the
		// plate's negative Z instead of positive Z.
		double offset = IsLtrInsideBeam(area) ? -outlineHeight : outlineHeight;
		// Marks and hatch use the first segment only: its start, its unit direction and its
		// length. Later segments affect only the end corner of the outline.
		ISegment3D start = line.Segments.First();
		IPoint3D startPoint = start.StartPoint;
		Vector3D direction = Direction(start);
		double length = GeomOperation.GetLength(start);
		var restraintLines = new List<PolyLine3D>();
		var restraintMarks = new List<PolyLine3D>();
		IReadOnlyList<Point3D> fillCorners = CreateOutline(line, plateLcs, offset, restraintLines);

		// A zero or negative spacing skips the hatch entirely.
		if (hatchContinuous && area.DiscreteSpacing > 0)
		{
			CreateHatch(plateLcs, startPoint, direction, offset, length, area.DiscreteSpacing, restraintLines);
		}

		// SupportTypeY not Free stands for lateral restraint here; below, SupportTypeRX not Free
		// stands for torsional restraint.
		if (area.LateralRestraint != null
			&& area.LateralRestraint.SupportTypeY != CI.StructModel.Structure.SupportTypeInDirrection.Free)
		{
			CreateLateralMarks(plateLcs, startPoint, direction, offset, radius, length, spacing, restraintMarks);
		}

		if (area.TorsionalRestraint != null
			&& area.TorsionalRestraint.SupportTypeRX != CI.StructModel.Structure.SupportTypeInDirrection.Free)
		{
			CreateTorsionalMarks(plateLcs, startPoint, direction, offset, radius, length, spacing, restraintMarks);
		}

		return new LateralTorsionalRestraintSceneGeometry
		{
			Name = area.Name ?? string.Empty,
			RestraintLines = restraintLines,
			RestraintMarks = restraintMarks,
			FillCorners = fillCorners
		};
	}

	/// <summary>
	/// Draws a closed loop of four edges. The first edge runs from the line's first point to its
	/// last point, the third is the same edge lifted by v along plate Z, and the corners are
	/// returned in loop order.
	/// </summary>
	private static IReadOnlyList<Point3D> CreateOutline(IPolyLine3D line, IMatrix44 plateLcs, double v, List<PolyLine3D> lines)
	{
		IPoint3D startInPlate = plateLcs.TransformToLCS(line.Segments.First().StartPoint);
		IPoint3D endInPlate = plateLcs.TransformToLCS(line.Segments.Last().EndPoint);

		Point3D startBottom = ToGcs(plateLcs, startInPlate.X, startInPlate.Y, startInPlate.Z);
		Point3D bottomEnd = ToGcs(plateLcs, endInPlate.X, endInPlate.Y, endInPlate.Z);
		Point3D topEnd = ToGcs(plateLcs, endInPlate.X, endInPlate.Y, endInPlate.Z + v);
		Point3D topStart = ToGcs(plateLcs, startInPlate.X, startInPlate.Y, startInPlate.Z + v);

		lines.Add(new PolyLine3DBuilder()
			.AddLine(startBottom, bottomEnd)
			.AddLine(bottomEnd, topEnd)
			.AddLine(topEnd, topStart)
			.AddLine(topStart, startBottom)
			.Build());

		return [startBottom, bottomEnd, topEnd, topStart];
	}

	/// <summary>
	/// Places a cross line from the base edge to the lifted edge at every spacing along the first
	/// segment, leaving out the start and the end. With length 1.0 and spacing 0.25, gaps is 4:
	/// 0.25, 0.5 and 0.75 are drawn and 1.0 is skipped by the &gt;= test.
	/// </summary>
	private static void CreateHatch(
		IMatrix44 plateLcs,
		IPoint3D start,
		Vector3D direction,
		double v,
		double length,
		double spacing,
		List<PolyLine3D> lines)
	{
		IPoint3D startInPlate = plateLcs.TransformToLCS(start);
		int gaps = CountGaps(length, spacing);
		double distance = 0;

		for (int i = 0; i < gaps; i++)
		{
			distance += spacing;

			if (distance >= length)
			{
				continue;
			}

			Point3D bottom = Shift(ToGcs(plateLcs, startInPlate.X, startInPlate.Y, startInPlate.Z), direction, distance);
			Point3D top = Shift(ToGcs(plateLcs, startInPlate.X, startInPlate.Y, startInPlate.Z + v), direction, distance);
			lines.Add(new PolyLine3DBuilder().AddLine(bottom, top).Build());
		}
	}

	/// <summary>
	/// Draws a three-piece zigzag in the plate's X-Y plane at the lifted level, centred half a
	/// spacing into each interval. With length 1.0 and spacing 0.25, centres from 0.125 to 0.875
	/// are drawn and the fifth at 1.125 is skipped, giving four marks.
	/// </summary>
	private static void CreateLateralMarks(
		IMatrix44 plateLcs,
		IPoint3D start,
		Vector3D direction,
		double v,
		double radius,
		double length,
		double spacing,
		List<PolyLine3D> marks)
	{
		IPoint3D startInPlate = plateLcs.TransformToLCS(start);
		double z = startInPlate.Z + v;
		int gaps = CountGaps(length, spacing);
		double offset = spacing * 0.5;

		for (int i = 0; i <= gaps; i++)
		{
			double distance = offset + (spacing * i);

			if (distance >= length)
			{
				continue;
			}

			Point3D left = ToGcs(plateLcs, startInPlate.X - radius, startInPlate.Y, z);
			Point3D topLeft = ToGcs(plateLcs, startInPlate.X - (radius * 0.5), startInPlate.Y + radius, z);
			Point3D bottomRight = ToGcs(plateLcs, startInPlate.X + (radius * 0.5), startInPlate.Y - radius, z);
			Point3D right = ToGcs(plateLcs, startInPlate.X + radius, startInPlate.Y, z);

			marks.Add(new PolyLine3DBuilder()
				.AddLine(Shift(left, direction, distance), Shift(topLeft, direction, distance))
				.AddLine(Shift(topLeft, direction, distance), Shift(bottomRight, direction, distance))
				.AddLine(Shift(bottomRight, direction, distance), Shift(right, direction, distance))
				.Build());
		}
	}

	private static void CreateTorsionalMarks(
		IMatrix44 plateLcs,
		IPoint3D start,
		Vector3D direction,
		double v,
		double radius,
		double length,
		double spacing,
		List<PolyLine3D> marks)
	{
		IPoint3D startInPlate = plateLcs.TransformToLCS(start);
		double z = startInPlate.Z + v;
		// A negative radius keeps the half circle bulging to the same side as the outline offset.
		double arcRadius = v < 0 ? -radius : radius;
		int gaps = CountGaps(length, spacing);

		// Unlike lateral marks these start at the line's start and may fall exactly on its end:
		// length 1.0 and spacing 0.25 give marks at 0, 0.25, 0.5, 0.75 and 1.0.
		for (int i = 0; i <= gaps; i++)
		{
			double distance = spacing * i;

			if (distance > length)
			{
				continue;
			}

			var builder = new PolyLine3DBuilder();
			// The arc's first point is at angle minus pi/2, where the sine is minus one and the
			// cosine is zero.
			Point3D previous = ToGcs(plateLcs, startInPlate.X, startInPlate.Y - arcRadius, z);

			for (int segment = 1; segment <= ArcSegments; segment++)
			{
				// Steps the angle from minus pi/2 up to pi/2, so the chords trace a half circle in
				// the plate's Y-Z plane.
				double angle = -Math.PI * 0.5 + (Math.PI * segment / ArcSegments);
				Point3D next = ToGcs(
					plateLcs,
					startInPlate.X,
					startInPlate.Y + (arcRadius * Math.Sin(angle)),
					z + (arcRadius * Math.Cos(angle)));

				builder.AddLine(Shift(previous, direction, distance), Shift(next, direction, distance));
				previous = next;
			}

			marks.Add(builder.Build());
		}
	}

	/// <summary>
	/// Picks the side to draw on. It takes the midpoint of the first supported segment in beam
	/// coordinates, offsets it by one plate thickness along the plate's Z axis through
	/// GeomOperation.Move, and tests it against the box around every outline of the beam's plates.
	/// Returns false when the plate's assembly is not a connected beam.
	/// </summary>
	private static bool IsLtrInsideBeam(ILateralTorsionalRestraintArea area)
	{
		if (area.SupportedPlate?.Assembly is not IConnectedBeam beam)
		{
			return false;
		}

		IMatrix44 beamLcs = beam.LCS;
		IMatrix44 plateLcs = area.SupportedPlate.LCS;
		ISegment3D axis = area.SupportedLine.Segments.First();
		IPoint3D start = beamLcs.TransformToLCS(axis.StartPoint);
		IPoint3D end = beamLcs.TransformToLCS(axis.EndPoint);
		var center = new CI.Geometry3D.Point3D((start.X + end.X) * 0.5, (start.Y + end.Y) * 0.5, (start.Z + end.Z) * 0.5);
		var normal = new Vector3D(plateLcs.AxisZ).Normalize;
		Vector3D offset = beamLcs.TransformToLCS(normal) * area.SupportedPlate.Thickness;
		GeomOperation.Move(center, offset);
		var bounds = new BoundingBox3D();

		foreach (IPlate plate in beam.Plates.Values)
		{
			foreach (ISegment3D segment in plate.Geometry.Outline.Segments)
			{
				bounds.Inflate(beamLcs.TransformToLCS(segment.StartPoint));
				bounds.Inflate(beamLcs.TransformToLCS(segment.EndPoint));
			}
		}

		return bounds.IsPointInside(center) == PointInsideStates.Inside;
	}

	/// <summary>
	/// The count of whole spacings that fit in the length, truncated, e.g. 1.0 and 0.3 give 3; a
	/// non-positive spacing gives 0.
	/// </summary>
	private static int CountGaps(double length, double spacing)
	{
		return spacing <= 0 ? 0 : (int)Math.Truncate(length / spacing);
	}

	/// <summary>
	/// Unit vector from a segment's start point to its end point, so an arc segment is taken by its
	/// chord.
	/// </summary>
	private static Vector3D Direction(ISegment3D segment)
	{
		IPoint3D start = segment.StartPoint;
		IPoint3D end = segment.EndPoint;

		return new Vector3D(end.X - start.X, end.Y - start.Y, end.Z - start.Z).Normalize;
	}

	private static Point3D ToGcs(IMatrix44 plateLcs, double x, double y, double z)
	{
		IPoint3D point = plateLcs.TransformToGCS(new CI.Geometry3D.Point3D(x, y, z));
		return new Point3D(point.X, point.Y, point.Z);
	}

	/// <summary>
	/// Moves a point by distance along the direction; with a unit direction the move is exactly
	/// distance long.
	/// </summary>
	private static Point3D Shift(Point3D point, Vector3D direction, double distance)
	{
		return new Point3D(
			point.X + (direction.DirectionX * distance),
			point.Y + (direction.DirectionY * distance),
			point.Z + (direction.DirectionZ * distance));
	}
}
