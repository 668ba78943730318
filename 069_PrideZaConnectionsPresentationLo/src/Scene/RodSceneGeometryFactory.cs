/*
 * Converts a rod beam's reference line into scene data. Create emits one cylinder description per
 * non-degenerate segment, each with its own frame whose Z runs from the segment's start to its
 * end. CreateCentralLine rebuilds the same line as straight scene segments. Both go through
 * TryGetReferenceLine, so non-rods and empty lines yield nothing.
 */
using SyneLin.Connections.Model;
using PrideZa.Common.Presentation3D.ViewModels;
using PrideZa.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Connections.PresentationLogic.Scene;

public sealed class RodSceneGeometry
{
    public required string Name { get; init; }

    /// <summary>
    /// <see cref="CoordinateSystem.Origin"/> is the straight segment start and <see cref="CoordinateSystem.AxisZ"/>
    /// runs toward its end.
    /// </summary>
    public required CoordinateSystem Lcs { get; init; }

    public required double Length { get; init; }

    public required double Radius { get; init; }

    public required int Slices { get; init; }
}

public static class RodSceneGeometryFactory
{
    private const int Slices = 72;
    private const double MinLength = 1e-9;

    public static IReadOnlyList<RodSceneGeometry> Create(IConnectedBeam beam)
    {
        if (!TryGetReferenceLine(beam, out CI.Geometry3D.IPolyLine3D? referenceLine))
        {
            return Array.Empty<RodSceneGeometry>();
        }

        // The radius comes from the first cross-section component, whose geometry must be a ShapeO
        // or the cast throws; every segment uses the same radius.
        double radius = ((CI.Geometry2D.ShapeO)beam.CrossSection.Components.Items[0].Geometry).Radius;
        var result = new List<RodSceneGeometry>();
        foreach (CI.Geometry3D.ISegment3D segment in referenceLine!.Segments)
        {
            Point3D start = ToScene(segment.StartPoint);
            Vector3D axisZ = ToScene(segment.EndPoint) - start;
            double length = axisZ.Magnitude;
            // Segments shorter than MinLength are skipped, so the result can hold fewer entries
            // than the line has segments, or none at all.
            if (length < MinLength)
            {
                continue;
            }

            CI.Geometry3D.IMatrix44 frame = CI.Geometry3D.GeomOperation.GetTransformation(segment);
            Vector3D axisZNormalized = axisZ / length;
            // The segment transformation's Y axis becomes the rod's X axis, and Y is the product Z
            // * X. For example, a segment from (0,0,0) to (0,0,2) gives Length 2 and AxisZ
            // (0,0,1).
            Vector3D axisX = new Vector3D(frame.AxisY.DirectionX, frame.AxisY.DirectionY, frame.AxisY.DirectionZ).Normalize;
            result.Add(new RodSceneGeometry
            {
                Name = beam.Name,
                Lcs = new CoordinateSystem
                {
                    Origin = start,
                    AxisX = axisX,
                    AxisY = axisZNormalized * axisX,
                    AxisZ = axisZNormalized,
                },
                Length = length,
                Radius = radius,
                Slices = Slices,
            });
        }

        return result;
    }

    /// <summary>
    /// Only rods with a non-empty reference line have one.
    /// </summary>
    private static bool TryGetReferenceLine(IConnectedBeam beam, out CI.Geometry3D.IPolyLine3D? referenceLine)
    {
        referenceLine = beam.IsRod() ? beam.ReferenceLine : null;
        return referenceLine is not null && referenceLine.Count > 0;
    }

    /// <summary>
    /// The rod's reference line as straight scene segments, or null when the beam is not a rod.
    /// </summary>
    public static PolyLine3D? CreateCentralLine(IConnectedBeam beam)
    {
        if (!TryGetReferenceLine(beam, out CI.Geometry3D.IPolyLine3D? referenceLine))
        {
            return null;
        }

        // Only each segment's start and end points are used, so every segment, whatever its shape,
        // becomes a straight line.
        return new PolyLine3D(referenceLine!.Segments.Select<CI.Geometry3D.ISegment3D, Segment3D>(segment => new LineSegment3D(
            ToScene(segment.StartPoint),
            ToScene(segment.EndPoint))).ToArray());
    }

    private static Point3D ToScene(CI.Geometry3D.IPoint3D point)
    {
        return new Point3D(point.X, point.Y, point.Z);
    }
}
