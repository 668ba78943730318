/*
 * Places leader labels in screen space so their text avoids the drawn geometry. Arrange builds a
 * LeaderLabelGrid over the projected front face of the clipping box and marks welds, bolts and
 * plates in it as collision lines. It then marks the anchor of every label inside the box as a
 * collision point. Only after that does it ask the grid to place each such label. Labels whose
 * anchor lies outside the box come back unchanged, and the pixel offsets are converted back to
 * scene units through unitPixels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CI.Geometry3D;
using SyneLin.Connections.Model;
using PrideZa.Common.Presentation3D.Labels;

namespace PrideZa.Connections.PresentationLogic.Scene.Labels;

public static class LeaderLabelArrangement
{
	public static IReadOnlyList<LeaderLabel> Arrange(ClippingBoxSceneGeometry cbox, IReadOnlyList<LeaderLabel> labels, LeaderLabelObstacles obstacles, Func<IPoint3D, Point> project, Func<string, Size> measure, double unitPixels = 1.0)
	{
		// The grid spans the projections of the top-left and bottom-right corners of the box's
		// front face, both given in the box's local axes.
		LeaderLabelGrid grid = new LeaderLabelGrid(project(cbox.Lcs.TransformToGCS(new Point3D(cbox.Left, cbox.Top, cbox.Front))), project(cbox.Lcs.TransformToGCS(new Point3D(cbox.Right, cbox.Bottom, cbox.Front))));
		MarkWelds(grid, cbox, obstacles.Welds, project);
		MarkBolts(grid, cbox, obstacles.Bolts, project);
		MarkPlates(grid, obstacles.Plates, project);
		// Working on a copy leaves the caller's list untouched; only the entries at in-box indices
		// are replaced with records that carry offsets.
		LeaderLabel[] arranged = labels.ToArray();
		int[] labelIds = (from i in Enumerable.Range(0, arranged.Length)
			where cbox.Contains(ToPoint(arranged[i].Anchor))
			select i).ToArray();
		// All anchors are registered before any label is placed, so the first labels placed also
		// steer clear of the anchors of labels placed later.
		foreach (int index in labelIds)
		{
			grid.SetCollisionPoint(project(ToPoint(arranged[index].Anchor)), allowColisions: true);
		}
		Point origin = project(new Point3D(0.0, 0.0, 0.0));
		foreach (int index in labelIds)
		{
			arranged[index] = Place(grid, arranged[index], project(ToPoint(arranged[index].Anchor)), measure(arranged[index].Text), unitPixels, origin);
		}
		return arranged;
	}

	/// <summary>
	/// Marks each weld touching the box as a line, together with four copies shifted by twice
	/// the weld size along the box axes.
	/// </summary>
	private static void MarkWelds(LeaderLabelGrid grid, ClippingBoxSceneGeometry cbox, IReadOnlyList<LeaderLabelWeldObstacle> welds, Func<IPoint3D, Point> project)
	{
		foreach (LeaderLabelWeldObstacle weld in welds.Where((LeaderLabelWeldObstacle weld) => cbox.Contains(weld.Start) || cbox.Contains(weld.End)))
		{
			grid.SetCollisionLine(project(weld.Start), project(weld.End));
			// For a weld of size 6 the offset is 12, giving the weld line plus four parallel lines
			// at ±12 along box X and box Y.
			double offset = weld.Size * 2.0;
			MarkOffsetLines(grid, cbox.Lcs, weld.Start, weld.End, project, new(double, double)[4]
			{
				(offset, 0.0),
				(0.0, offset),
				(-offset, 0.0),
				(0.0, -offset)
			});
		}
	}

	/// <summary>
	/// Marks each bolt whose head lies in the box as a line from the head down the shank,
	/// together with eight copies shifted by one bolt diameter around it.
	/// </summary>
	private static void MarkBolts(LeaderLabelGrid grid, ClippingBoxSceneGeometry cbox, IReadOnlyList<LeaderLabelBoltObstacle> bolts, Func<IPoint3D, Point> project)
	{
		foreach (LeaderLabelBoltObstacle bolt in bolts.Where((LeaderLabelBoltObstacle bolt) => cbox.Contains(bolt.Head)))
		{
			// The shank end is found in the bolt grid's local axes, by moving the head along local
			// Z by ShankLength and transforming back to global.
			IPoint3D localHead = bolt.GridLcs.TransformToLCS(bolt.Head);
			IPoint3D shankEnd = bolt.GridLcs.TransformToGCS(new Point3D(localHead.X, localHead.Y, localHead.Z + ShankLength(bolt)));
			grid.SetCollisionLine(project(bolt.Head), project(shankEnd));
			double diameter = bolt.Properties.Diameter;
			MarkOffsetLines(grid, cbox.Lcs, bolt.Head, shankEnd, project, new(double, double)[8]
			{
				(diameter, 0.0),
				(0.0, diameter),
				(diameter, diameter),
				(-diameter, diameter),
				(-diameter, 0.0),
				(0.0, -diameter),
				(diameter, -diameter),
				(-diameter, -diameter)
			});
		}
	}

	/// <summary>
	/// The inner shank length plus the nut thickness and half the shank diameter, with a washer
	/// thickness added for each washer at the nut and at the head.
	/// </summary>
	private static double ShankLength(LeaderLabelBoltObstacle bolt)
	{
		IConnectorProperties properties = bolt.Properties;
		// For example, inner length 20, nut 10 and shank diameter 16 give 20 + 10 + 8 = 38; with
		// both washer flags set and a washer thickness of 3 the result is 44.
		double length = bolt.InnerLengthOfShank + properties.NutThickness + properties.ShankDiameter * 0.5;
		if (properties.WasherAtNut)
		{
			length += properties.WasherThickness;
		}
		if (properties.WasherAtHeat)
		{
			length += properties.WasherThickness;
		}
		return length;
	}

	private static void MarkPlates(LeaderLabelGrid grid, IReadOnlyList<LeaderLabelPlateObstacle> plates, Func<IPoint3D, Point> project)
	{
		foreach (LeaderLabelPlateObstacle plate in plates)
		{
			foreach (ISegment3D segment in plate.Outline.Where((ISegment3D segment) => segment?.StartPoint != null && segment.EndPoint != null))
			{
				// Each outline edge is marked twice, at the full thickness on either side of the
				// plate's local XY plane, and never at the plane itself.
				foreach (double distance in new double[2] { plate.Thickness, -plate.Thickness })
				{
					grid.SetCollisionLine(project(AlongZ(plate.Lcs, segment.StartPoint!, distance)), project(AlongZ(plate.Lcs, segment.EndPoint!, distance)));
				}
			}
		}
	}

	private static void MarkOffsetLines(LeaderLabelGrid grid, IMatrix44 boxLcs, IPoint3D start, IPoint3D end, Func<IPoint3D, Point> project, params (double x, double y)[] boxOffsets)
	{
		// The offsets are applied in the box's local X and Y with the local Z kept, so the copies
		// follow the box axes rather than the screen axes.
		IPoint3D localStart = boxLcs.TransformToLCS(start);
		IPoint3D localEnd = boxLcs.TransformToLCS(end);
		foreach (var (x, y) in boxOffsets)
		{
			grid.SetCollisionLine(project(boxLcs.TransformToGCS(new Point3D(localStart.X + x, localStart.Y + y, localStart.Z))), project(boxLcs.TransformToGCS(new Point3D(localEnd.X + x, localEnd.Y + y, localEnd.Z))));
		}
	}

	private static IPoint3D AlongZ(IMatrix44 lcs, IPoint3D point, double distance)
	{
		IPoint3D local = lcs.TransformToLCS(point);
		local.Z += distance;
		return lcs.TransformToGCS(local);
	}

	/// <summary>
	/// Weld labels get a weld leader, all others a text leader. The offset from the anchor is
	/// stored in scene units.
	/// </summary>
	private static LeaderLabel Place(LeaderLabelGrid grid, LeaderLabel label, Point anchor, Size textSize, double unitPixels, Point origin)
	{
		// The measured text size is scaled to pixels here; the same factor divides the offsets
		// back out below.
		double width = textSize.Width * unitPixels;
		double height = textSize.Height * unitPixels;
		Point target = ((label.Kind == LeaderLabelKind.Weld) ? grid.AllocateLeaderLineForWeld(anchor, width, height, height * 3.0, origin.X, origin.Y) : grid.AllocateLeaderLineWithText(anchor, width, height, height * 3.0, origin.X, origin.Y));
		// The offset is the pixel distance from the anchor to the allocated point, so a target 30
		// px right of the anchor with unitPixels 2 gives OffsetX 15.
		return label with
		{
			OffsetX = (target.X - anchor.X) / unitPixels,
			OffsetY = (target.Y - anchor.Y) / unitPixels
		};
	}

	private static Point3D ToPoint(Geometry.Point3D point)
	{
		return new Point3D(point.X, point.Y, point.Z);
	}
}
