using System;
using System.Collections.Generic;
using PrideZa.Common.MeshGeometry.Triangulation;
using PrideZa.Geometry;

namespace PrideZa.Common.MeshGeometry;

using Point2D = PrideZa.Geometry.Point2D;

/// <summary>
/// Cuts solids by convex cutters: removes the material inside them and caps the openings.
/// </summary>
public static class Cutting
{
    /// <summary>
    /// Removes the part of the mesh inside one half-space and caps the cross-section.
    /// </summary>
    public static Solid ByHalfSpace(Solid solid, Plane3D boundary, uint capPartId, double tolerance) =>
        ByConvex(solid, [boundary], capPartId, tolerance);

    /// <summary>
    /// Removes the part of the mesh inside the intersection of the half-spaces of the faces of a
    /// convex shape. The convexity itself is not checked.
    /// </summary>
    public static Solid ByConvex(Solid solid, IReadOnlyList<Plane3D> faces, uint capPartId, double tolerance)
    {
        ArgumentNullException.ThrowIfNull(solid);
        ArgumentNullException.ThrowIfNull(faces);
        Guard.ThrowIfNotPositive(tolerance);
        if (faces.Count == 0)
        {
            throw new ArgumentException("A convex cutter needs at least one face.", nameof(faces));
        }

        // The whole shape is one cutter. Material goes where every plane's distance is negative,
        // so the normals must point out of the shape.
        return ConvexCut.Apply(solid, [faces], capPartId, tolerance);
    }

    /// <summary>
    /// Cuts the mesh by a prism over an outline set on the <c>z = 0</c> plane of the placement,
    /// extruded along the vector.
    /// </summary>
    public static Solid ByPrism(
        Solid solid,
        Polygon2D outline,
        Vector3D vector,
        Matrix44 placement,
        uint capPartId,
        double tolerance)
    {
        ArgumentNullException.ThrowIfNull(solid);
        ArgumentNullException.ThrowIfNull(outline);
        Guard.ThrowIfNotPositive(tolerance);
        // This also rejects a NaN component. A vector without a z component would give a flat
        // prism whose top and bottom coincide.
        if (!(Math.Abs(vector.DirectionZ) > tolerance))
        {
            throw new ArgumentException("The prism must reach out of the outline's plane.", nameof(vector));
        }

        // A polygon can be concave or hold holes, so it is split into convex pieces,
        // each cut by its own prism.
        var cutters = new List<IReadOnlyList<Plane3D>>();
        foreach (var polygon in PolygonOperations.Subtract([outline], [], tolerance))
        {
            foreach (var convex in ConvexDecomposition.Split(polygon, tolerance))
            {
                cutters.Add(PrismFaces(convex, vector, placement));
            }
        }

        return ConvexCut.Apply(solid, cutters, capPartId, tolerance);
    }

    /// <summary>
    /// The faces of a prism over a convex outline: its bottom, its top and one side face per
    /// outline edge, each facing outward.
    /// </summary>
    private static List<Plane3D> PrismFaces(Point2D[] convex, Vector3D vector, Matrix44 placement)
    {
        // The sign of z tells on which side of the outline the top lies, and it flips every
        // outward hint for a prism growing toward negative z.
        var outside = Math.Sign(vector.DirectionZ);
        var origin = new Point3D(0, 0, 0);
        var u = new Vector3D(1, 0, 0);
        var v = new Vector3D(0, 1, 0);
        var faces = new List<Plane3D>(convex.Length + 2)
        {
            Face(placement, origin, u, v, new Vector3D(0, 0, -outside)),
            Face(placement, origin + vector, u, v, new Vector3D(0, 0, outside))
        };
        for (var i = 0; i < convex.Length; i++)
        {
            var begin = convex[i];
            var end = convex[(i + 1) % convex.Length];
            var tangent = new Vector3D(end.X - begin.X, end.Y - begin.Y, 0);
            // With vector (0,0,1), the edge from (0,0) to (1,0) gives the hint (0,-1,0), to the
            // right of the edge, which is outward for a counterclockwise outline.
            faces.Add(Face(
                placement,
                new Point3D(begin.X, begin.Y, 0),
                tangent,
                vector,
                tangent * vector * outside));
        }

        return faces;
    }

    private static Plane3D Face(
        Matrix44 placement,
        Point3D point,
        Vector3D tangent,
        Vector3D otherTangent,
        Vector3D outward)
    {
        // Crossing the transformed tangents keeps the normal perpendicular to the face under
        // scaling or shear. A mirroring placement flips it, which the comparison with the
        // transformed hint undoes.
        var normal = placement * tangent * (placement * otherTangent);
        return new Plane3D(placement * point, (normal | placement * outward) < 0 ? -normal : normal);
    }
}
