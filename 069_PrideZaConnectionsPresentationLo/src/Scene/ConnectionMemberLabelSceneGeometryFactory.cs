/*
 * Computes where a member's name labels sit in the scene, beside its axis. Create gets the axis
 * from the axis factory and finds the point 40% along its length. It expresses that point in the
 * beam LCS and replaces the local Y with the left edge of the cross-section bounds, adding the
 * right edge too when the member is not drawn translucent. The bounds are widened for hollow
 * sections, tubes and names longer than seven characters. A member with no axis gets no labels.
 */
using CI.Geometry3D;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Model;
using PrideZa.Geometry;
using System;
using System.Collections.Generic;
using System.Windows;
using Point3D = PrideZa.Geometry.Point3D;
using PolyLine3D = PrideZa.Geometry.PolyLine3D;

namespace PrideZa.Connections.PresentationLogic.Scene;

public static class ConnectionMemberLabelSceneGeometryFactory
{
    private static readonly Rect FallbackBounds = new(-0.1, -0.1, 0.2, 0.2);
    private const double PositionAlongAxis = 0.4;
    private const double HollowSectionClearance = 0.02;
    private const int LongNameLength = 7;
    private const double LongNameClearance = 0.1;

    public static IReadOnlyList<Point3D> Create(IConnectedBeam beam, bool membersTranslucent, bool platesTranslucent)
    {
        var axis = ConnectionMemberAxisSceneGeometryFactory.Create(beam);
        if (axis == null)
            return Array.Empty<Point3D>();

        // Inflate grows each side, so the fallback box with a hollow section goes from -0.12 to
        // 0.12 in both directions, and a long name adds 0.1 more on each side.
        var bounds = beam.CrossSection?.Bounds ?? FallbackBounds;
        if (beam.IsHollowSection() || beam.IsTube())
            bounds.Inflate(HollowSectionClearance, HollowSectionClearance);
        if (beam.Name?.Length > LongNameLength)
            bounds.Inflate(LongNameClearance, LongNameClearance);

        var center = PointAlong(axis, PositionAlongAxis);
        var local = beam.LCS.TransformToLCS(new CI.Geometry3D.Point3D(center.X, center.Y, center.Z));
        var positions = new List<Point3D> { Beside(beam.LCS, local, bounds.Left) };

        // Added members follow the plate translucency flag and all other members follow the member
        // flag; the right-hand label is added only when the matching flag is off.
        bool isPlate = ConnectedBeamTools.IsAddedMember(beam);
        if (!(isPlate ? platesTranslucent : membersTranslucent))
            positions.Add(Beside(beam.LCS, local, bounds.Right));

        return positions;
    }

    /// <summary>
    /// Walks the segments, subtracting each length until the target distance falls inside one of
    /// them. With segments of length 1 and 3 and fraction 0.4, the target is 1.6, so the point lies
    /// 0.6 into the second segment, a fraction 0.2 of it. If rounding leaves the target past the
    /// last segment, the end point is returned.
    /// </summary>
    private static Point3D PointAlong(PolyLine3D line, double fraction)
    {
        double remaining = line.Length * fraction;
        foreach (var segment in line.Segments)
        {
            if (remaining <= segment.Length)
                return segment.StartPoint + ((segment.EndPoint - segment.StartPoint) * (remaining / segment.Length));

            remaining -= segment.Length;
        }

        return line.EndPoint;
    }

    /// <summary>
    /// Keeps the local X and Z of the axis point and sets only local Y, so the label moves sideways
    /// across the section.
    /// </summary>
    private static Point3D Beside(IMatrix44 lcs, IPoint3D local, double y)
    {
        var global = lcs.TransformToGCS(new CI.Geometry3D.Point3D(local.X, y, local.Z));
        return new Point3D(global.X, global.Y, global.Z);
    }
}
