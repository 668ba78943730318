/*
 * Turns one weld into scene geometry: beads, strips between its two weld lines and, for contact
 * welds, hatch segments, all copied to plain points. GetPresentation picks one drawing style from
 * the weld type and placement. Create then builds the strips for every weld part before any bead,
 * so if building a bead throws, the strips are kept and the failure is logged as a warning rather
 * than rethrown. A weld that yields neither a bead nor a strip produces null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CI.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.Diagnostics;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using LineSegment3D = PrideZa.Geometry.LineSegment3D;
using Point3D = PrideZa.Geometry.Point3D;

namespace PrideZa.SteelCommon.Scene3D;

/// <summary>
/// Builds the 3D scene geometry of one weld (beads, strips and contact hatch) from the geometric model of
/// <c>WeldTools</c>, reduced to points.
/// </summary>
public static class WeldSceneGeometryFactory
{
	private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("steelcommon.scene.weld", LoggerCreationOptions.Default);

	public static WeldSceneGeometry? Create(IWeld weld)
		=> Create(weld, ideaLogger);

	internal static WeldSceneGeometry? Create(IWeld weld, IIdeaLogger logger)
	{
		// The null-conditional operator also covers a null weld.
		if (weld?.Geometry == null || weld.ConnectedParts == null || weld.ConnectedParts.Length < 2)
		{
			// Without geometry or without the two connected plates the weld is left out of the 3D view.
			return null;
		}

		WeldPresentation presentation = GetPresentation(weld.WeldType, weld.Placement);
		if (presentation == WeldPresentation.None)
		{
			return null;
		}

		var beads = new List<WeldBead>();
		var strips = new List<WeldStrip>();
		var hatch = new List<LineSegment3D>();
		try
		{
			// The strip is added before the hatch, so it is kept even if GetContactHatch throws.
			if (presentation == WeldPresentation.ContactHatch)
			{
				AddStrip(strips, weld.Geometry);
				hatch.AddRange(WeldTools.GetContactHatch(weld).Select(ToSceneSegment));
			}
			else
			{
				// An intermittent weld is split into its segment welds, each drawn with its own
				// strip and beads; any other weld is a single part.
				IReadOnlyList<IWeld> parts = weld is IIntermittentWeld intermittentWeld
					? WeldTools.GetIntermittentSegmentWelds(intermittentWeld)
					: new[] { weld };
				foreach (IWeld part in parts)
				{
					AddStrip(strips, part.Geometry);
				}

				foreach (IWeld part in parts)
				{
					AddBeads(beads, part, presentation);
				}
			}
		}
		catch (Exception exception)
		{
			// The geometry that did get built is still shown and the failure is logged.
			logger.LogWarning("Weld {WeldName} (id {WeldId}): part of its scene geometry could not be built and is left out", exception, weld.Name, weld.UniqueId);
		}

		// Hatch segments alone do not keep a weld: without beads and strips the result is null.
		if (beads.Count == 0 && strips.Count == 0)
		{
			return null;
		}

		return new WeldSceneGeometry
		{
			Name = weld.Name ?? string.Empty,
			Beads = beads,
			Strips = strips,
			IsContact = presentation == WeldPresentation.ContactHatch,
			Hatch = hatch,
		};
	}

	/// <summary>
	/// The first matching check wins. A contact type beats everything, and edge-plate placement
	/// beats the fillet, PJP and butt checks, so an edge-plate fillet weld is drawn as a flat
	/// footprint. FlatFootprint gets strips only, because AddBeads has no case for it.
	/// </summary>
	internal static WeldPresentation GetPresentation(WeldTypeCode weldType, WeldLinePlacemet placement)
	{
		if (weldType.IsContact())
		{
			return WeldPresentation.ContactHatch;
		}

		if (placement == WeldLinePlacemet.EdgePlate)
		{
			return WeldPresentation.FlatFootprint;
		}

		if (weldType.IsFillet())
		{
			return WeldPresentation.FilletBeads;
		}

		if (weldType.IsPJP() || weldType.IsCJPChecked())
		{
			return WeldPresentation.PjpBead;
		}

		if (weldType.IsButtWeld())
		{
			return WeldPresentation.FlatFootprint;
		}

		return WeldPresentation.None;
	}

	private static void AddStrip(List<WeldStrip> strips, IWeldGeometry? geometry)
	{
		// Only the first segment of each weld line is used; a missing geometry, line, segment list
		// or segment skips the strip without error.
		ISegment3D? segment1 = geometry?.Line1?.Segments?.FirstOrDefault();
		ISegment3D? segment2 = geometry?.Line2?.Segments?.FirstOrDefault();
		if (segment1 == null || segment2 == null)
		{
			return;
		}

		strips.Add(new WeldStrip(
			new Point3D[] { ToScenePoint(segment1.StartPoint), ToScenePoint(segment1.EndPoint) },
			new Point3D[] { ToScenePoint(segment2.StartPoint), ToScenePoint(segment2.EndPoint) },
			IsSelfIntersecting(segment1, segment2)));
	}

	private static bool IsSelfIntersecting(ISegment3D segment1, ISegment3D segment2)
	{
		var pointA = new CI.Geometry3D.Point3D(segment1.StartPoint);
		var pointB = new CI.Geometry3D.Point3D(segment1.EndPoint);
		var pointC = new CI.Geometry3D.Point3D(segment2.EndPoint);
		var pointD = new CI.Geometry3D.Point3D(segment2.StartPoint);
		var strip = new PolyLine3D();
		strip.Add(new CI.Geometry3D.LineSegment3D(pointA, pointB));
		strip.Add(new CI.Geometry3D.LineSegment3D(pointB, pointC));
		strip.Add(new CI.Geometry3D.LineSegment3D(pointC, pointD));
		strip.Add(new CI.Geometry3D.LineSegment3D(pointD, pointA));
		return GeomOperation.IsSelfIntersect(strip);
	}

	private static void AddBeads(List<WeldBead> beads, IWeld weld, WeldPresentation presentation)
	{
		switch (presentation)
		{
			case WeldPresentation.FilletBeads:
				// Passed as oppositeSide: a rear fillet or a double fillet gets a bead with true,
				// and a double fillet also gets a second bead with false. A single front fillet
				// gets one bead with false.
				bool firstSide = weld.WeldType.IsRearFillet() || weld.WeldType.IsDoubleFillet();
				AddFilletBead(beads, weld, firstSide);
				if (weld.WeldType.IsDoubleFillet())
				{
					AddFilletBead(beads, weld, !firstSide);
				}

				break;
			case WeldPresentation.PjpBead:
				WeldTools.GetSolidWeldGeometryPJP(weld, weld.WeldType.IsRearPJP(), out IList<IPoint3D>? beg, out IList<IPoint3D>? end);
				// Moves the PJP points in place, before AddBead copies them, so the offsets reach
				// the scene points.
				OffsetPjpFaces(beg, end);
				AddBead(beads, beg, end);
				break;
		}
	}

	private static void AddFilletBead(List<WeldBead> beads, IWeld weld, bool oppositeSide)
	{
		WeldTools.GetSolidWeldGeometry(weld, oppositeSide, out IList<IPoint3D>? begin, out IList<IPoint3D>? end);
		AddBead(beads, begin, end);
	}

	/// <summary>
	/// Nudges the corner points of the bead's begin and end faces by a tiny distance along the bead's edge directions.
	/// </summary>
	private static void OffsetPjpFaces(IList<IPoint3D>? beg, IList<IPoint3D>? end)
	{
		const double tinyOffset = 0.00001;
		if (beg == null || end == null || beg.Count < 3 || end.Count < 3)
		{
			return;
		}

		// Direction from beg[1] to beg[0]; points 0 and 2 of both faces move along it.
		Vector3D normalBeg = new Vector3D(beg[0].X - beg[1].X, beg[0].Y - beg[1].Y, beg[0].Z - beg[1].Z).Normalize;
		Move(beg[0], normalBeg, tinyOffset);
		Move(beg[2], normalBeg, tinyOffset);
		Move(end[0], normalBeg, tinyOffset);
		Move(end[2], normalBeg, tinyOffset);

		// Computed from points already moved; only point 0 of each face moves along it.
		Vector3D normalEndBegDiff = new Vector3D(beg[0].X - beg[2].X, beg[0].Y - beg[2].Y, beg[0].Z - beg[2].Z).Normalize;
		Move(beg[0], normalEndBegDiff, tinyOffset);
		Move(end[0], normalEndBegDiff, tinyOffset);

		// Points from the end face toward the begin face; the begin face moves along it and the
		// end face against it, which lengthens the bead by about twice tinyOffset.
		Vector3D normalBegEndDiff = new Vector3D(beg[0].X - end[0].X, beg[0].Y - end[0].Y, beg[0].Z - end[0].Z).Normalize;
		Move(beg[0], normalBegEndDiff, tinyOffset);
		Move(beg[1], normalBegEndDiff, tinyOffset);
		Move(beg[2], normalBegEndDiff, tinyOffset);
		Move(end[0], normalBegEndDiff, -tinyOffset);
		Move(end[1], normalBegEndDiff, -tinyOffset);
		Move(end[2], normalBegEndDiff, -tinyOffset);
	}

	private static void Move(IPoint3D point, Vector3D direction, double amount)
	{
		point.X += direction.DirectionX * amount;
		point.Y += direction.DirectionY * amount;
		point.Z += direction.DirectionZ * amount;
	}

	private static void AddBead(List<WeldBead> beads, IList<IPoint3D>? begin, IList<IPoint3D>? end)
	{
		// A bead needs at least three points per face and the same count on both faces; otherwise
		// it is skipped without error.
		if (begin == null || end == null || begin.Count < 3 || begin.Count != end.Count)
		{
			return;
		}

		beads.Add(new WeldBead(
			begin.Select(ToScenePoint).ToList(),
			end.Select(ToScenePoint).ToList()));
	}

	private static Point3D ToScenePoint(IPoint3D point)
		=> new Point3D(point.X, point.Y, point.Z);

	private static LineSegment3D ToSceneSegment(ISegment3D segment)
		=> new LineSegment3D(ToScenePoint(segment.StartPoint), ToScenePoint(segment.EndPoint));
}
