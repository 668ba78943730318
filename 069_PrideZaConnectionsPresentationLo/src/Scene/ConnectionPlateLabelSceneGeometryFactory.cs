/*
 * Produces the text and anchor points for plate labels. GetText gives web, flange, cap and shear
 * plates their role name with sequence and gives caissons and anchors no text. Every other plate
 * gets its own name, or the role name when the plate has no name. CreateAnchors uses the outline's
 * signed area to find its winding and picks a side along the plate normal. It then offsets a point
 * near the outline's corner by half the thickness onto one or both faces.
 */
using SyneLin.Connections.Commands;
using SyneLin.Connections.Model;
using PrideZa.Geometry;
using PrideZa.SteelCommon.Presentation3D.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Connections.PresentationLogic.Scene;

public static class ConnectionPlateLabelSceneGeometryFactory
{
    private const double UpwardTolerance = 1e-10;

    /// <summary>
    /// Returns the displayed plate role name.
    /// </summary>
    public static string GetText(IPlate plate)
    {
        return plate.PartType switch
        {
            ConnectionPartType.WebPlate or ConnectionPartType.FlangePlate or
                ConnectionPartType.CapPlate or ConnectionPartType.ShearPlate =>
                ConnectedBeamTools.GetPartTypeNameWithSequence(plate),
            ConnectionPartType.Caisson or ConnectionPartType.Anchor => string.Empty,
            _ => string.IsNullOrEmpty(plate.Name)
                ? ConnectedBeamTools.GetPartTypeNameWithSequence(plate)
                : plate.Name
        };
    }

    /// <summary>
    /// Returns label anchors on both faces of the plate, or a single anchor when the plate is translucent.
    /// </summary>
    public static IReadOnlyList<Point3D> CreateAnchors(PlateSceneGeometry geometry, bool translucent)
    {
        // A zero area means a degenerate outline, which has no usable winding, so no label is
        // placed.
        var area = TwiceSignedArea(geometry.Region.Outline);
        if (area == 0)
            return Array.Empty<Point3D>();

        var normal = geometry.Lcs.AxisZ;
        // Multiplying by the area's sign and flipping when normal Z times area is not positive
        // makes side point upward whenever the normal is not horizontal. For example, normal Z -1
        // with area 8 gives a product of -8, so side flips to upward. A vertical plate has Z 0 and
        // always flips.
        var side = normal * Math.Sign(area);
        if (normal.DirectionZ * area <= UpwardTolerance)
            side = -side;

        var label = LegacyLabelPoint(geometry.Region.Outline, geometry.Lcs);
        var half = side * (geometry.Thickness * 0.5);
        // A translucent plate gets only the anchor on the face opposite side.
        return translucent ? new[] { label - half } : new[] { label - half, label + half };
    }

    /// <summary>
    /// Shoelace sum over segment start points plus each arc's intermediate point, so arcs count as
    /// two chords. A counter-clockwise 2 by 2 square gives 8, and the sign shows the winding.
    /// </summary>
    private static double TwiceSignedArea(PolyLine2D outline)
    {
        var points = new List<Point2D>();
        foreach (var segment in outline.Segments)
        {
            points.Add(segment.StartPoint);
            if (segment is ArcSegment2D arc)
                points.Add(arc.IntermedPoint);
        }

        double area = 0;
        for (int i = 0; i < points.Count; i++)
        {
            var a = points[i];
            // The modulo pairs the last point with the first, closing the polygon.
            var b = points[(i + 1) % points.Count];
            area += (a.X * b.Y) - (b.X * a.Y);
        }
        return area;
    }

    /// <summary>
    /// Computes the model-space label anchor from the outline extents.
    /// </summary>
    private static Point3D LegacyLabelPoint(PolyLine2D outline, PrideZa.Common.Presentation3D.ViewModels.CoordinateSystem lcs)
    {
        var points = new List<Point3D>();
        foreach (var segment in outline.Segments)
        {
            points.Add(lcs.ToGlobal(new Point3D(segment.StartPoint.X, segment.StartPoint.Y, 0), true));
            points.Add(lcs.ToGlobal(new Point3D(segment.EndPoint.X, segment.EndPoint.Y, 0), true));
        }

        // Each coordinate lies two thirds of the way toward max X, min Y and max Z. For example, X
        // from 0 to 3 gives (6+0)/3 = 2, and Y from 0 to 3 gives (3+0)/3 = 1.
        return new Point3D(
            ((2 * points.Max(p => p.X)) + points.Min(p => p.X)) / 3,
            (points.Max(p => p.Y) + (2 * points.Min(p => p.Y))) / 3,
            ((2 * points.Max(p => p.Z)) + points.Min(p => p.Z)) / 3);
    }
}
