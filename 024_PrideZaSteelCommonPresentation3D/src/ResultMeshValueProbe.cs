/*
 * Splits filled result mesh elements into triangles that carry a value at each corner, so that a
 * value can be read at any point in 3D. The constructor does all the work once: it builds flat
 * vertex and value arrays in groups of three, gives each triangle a distance tolerance, and
 * computes a bounding box grown by the largest tolerance. TryGetValue then only reads these
 * arrays. It rejects points outside the box, finds the nearest triangle within its own tolerance,
 * and interpolates that triangle's corner values with the weights of the closest point.
 */
using PrideZa.Geometry;

namespace PrideZa.SteelCommon.Presentation3D.ViewModels;

/// <summary>
/// Immutable triangle soup built from filled result mesh elements, with per-triangle values.
/// </summary>
public sealed class ResultMeshValueProbe
{
    /// <summary>
    /// Fraction of a triangle's longest edge used as its tolerance.
    /// </summary>
    private const double ToleranceShareOfEdge = 0.25;

    /// <summary>
    /// With no triangles the box stays inverted (min at double.MaxValue, max at double.MinValue),
    /// so TryGetValue on this instance returns false at the box check for finite points.
    /// </summary>
    public static readonly ResultMeshValueProbe Empty = new([]);

    private readonly Point3D[] vertices;
    private readonly double[] values;
    private readonly double[] tolerances;
    private readonly Point3D boxMin;
    private readonly Point3D boxMax;

    public ResultMeshValueProbe(IReadOnlyList<(IReadOnlyList<Point3D> Points, IReadOnlyList<double> Values)> elements)
    {
        // Capacity 12 is four triangles of three vertices, the most one element can produce.
        List<Point3D> vertexList = new(elements.Count * 12);
        List<double> valueList = new(elements.Count * 12);

        foreach ((IReadOnlyList<Point3D> points, IReadOnlyList<double> values) in elements)
        {
            // Elements with more than three points are read as quads using only their first four
            // points; any other element uses its first three.
            if (points.Count > 3)
            {
                // A quad is fanned from its centroid. Example: corners (0,0),(2,0),(2,2),(0,2)
                // with values 1,2,3,4 give centroid (1,1) with value 2.5 and four triangles.
                Point3D centroid = new(
                    (points[0].X + points[1].X + points[2].X + points[3].X) / 4,
                    (points[0].Y + points[1].Y + points[2].Y + points[3].Y) / 4,
                    (points[0].Z + points[1].Z + points[2].Z + points[3].Z) / 4);
                double centroidValue = (values[0] + values[1] + values[2] + values[3]) / 4;

                for (int i = 0; i < 4; i++)
                {
                    // Wraps corner 3 back to corner 0 so the fourth triangle closes the loop.
                    int next = (i + 1) % 4;
                    AddTriangle(vertexList, valueList, points[i], values[i], points[next], values[next], centroid, centroidValue);
                }

                continue;
            }

            AddTriangle(vertexList, valueList, points[0], values[0], points[1], values[1], points[2], values[2]);
        }

        vertices = vertexList.ToArray();
        this.values = valueList.ToArray();
        // One tolerance per triangle; the vertex count is always a multiple of three.
        tolerances = new double[vertices.Length / 3];

        double minX = double.MaxValue, minY = double.MaxValue, minZ = double.MaxValue;
        double maxX = double.MinValue, maxY = double.MinValue, maxZ = double.MinValue;
        double maxDistance = 0;

        for (int index = 0; index < tolerances.Length; index++)
        {
            Point3D a = vertices[index * 3];
            Point3D b = vertices[(index * 3) + 1];
            Point3D c = vertices[(index * 3) + 2];
            // Example: edges of length 3, 4 and 5 give a longest edge of 5 and a tolerance of
            // 1.25.
            double maxEdge = Math.Sqrt(Math.Max(
                Point3D.DistanceSquared(a, b),
                Math.Max(Point3D.DistanceSquared(b, c), Point3D.DistanceSquared(c, a))));
            tolerances[index] = maxEdge * ToleranceShareOfEdge;
            maxDistance = Math.Max(maxDistance, tolerances[index]);

            foreach (Point3D point in new[] { a, b, c })
            {
                minX = Math.Min(minX, point.X);
                minY = Math.Min(minY, point.Y);
                minZ = Math.Min(minZ, point.Z);
                maxX = Math.Max(maxX, point.X);
                maxY = Math.Max(maxY, point.Y);
                maxZ = Math.Max(maxZ, point.Z);
            }
        }

        // The box is grown by the largest tolerance so a point that is within tolerance of an edge
        // triangle still passes the box check.
        boxMin = new Point3D(minX - maxDistance, minY - maxDistance, minZ - maxDistance);
        boxMax = new Point3D(maxX + maxDistance, maxY + maxDistance, maxZ + maxDistance);
    }

    /// <summary>
    /// Value at <paramref name="point"/>, interpolated on the nearest triangle that lies within that triangle's
    /// tolerance; false when the point is outside the grown box or near no triangle.
    /// </summary>
    public bool TryGetValue(Point3D point, out double value)
    {
        value = 0;

        // Cheap rejection before the linear scan over every triangle.
        if (point.X < boxMin.X || point.Y < boxMin.Y || point.Z < boxMin.Z
            || point.X > boxMax.X || point.Y > boxMax.Y || point.Z > boxMax.Z)
        {
            return false;
        }

        double bestDistance = double.MaxValue;
        bool found = false;

        for (int index = 0; index < tolerances.Length; index++)
        {
            int first = index * 3;
            Point3D a = vertices[first];
            Point3D b = vertices[first + 1];
            Point3D c = vertices[first + 2];
            (double w0, double w1, double w2) = ClosestPointWeights(point, a, b, c);
            // Rebuilds the closest point from the two weights relative to a; w0 is implied by the
            // weights summing to one.
            Point3D closest = a + ((b - a) * w1) + ((c - a) * w2);
            double distance = Point3D.Distance(point, closest);

            // Strict comparison keeps the earlier triangle on equal distances.
            if (distance <= tolerances[index] && distance < bestDistance)
            {
                bestDistance = distance;
                // Interpolates with the same weights that located the closest point.
                value = (w0 * values[first]) + (w1 * values[first + 1]) + (w2 * values[first + 2]);
                found = true;
            }
        }

        return found;
    }

    private static void AddTriangle(List<Point3D> vertexList, List<double> valueList, Point3D a, double valueA, Point3D b, double valueB, Point3D c, double valueC)
    {
        vertexList.Add(a);
        vertexList.Add(b);
        vertexList.Add(c);
        valueList.Add(valueA);
        valueList.Add(valueB);
        valueList.Add(valueC);
    }

    /// <summary>
    /// Finds the closest point on triangle abc to p and returns it as barycentric weights that sum
    /// to one. The tests check in turn whether that point is vertex a, vertex b, a point on edge
    /// ab, vertex c, a point on edge ac, a point on edge bc, or a point inside the triangle.
    /// </summary>
    private static (double Weight0, double Weight1, double Weight2) ClosestPointWeights(Point3D p, Point3D a, Point3D b, Point3D c)
    {
        Vector3D ab = b - a;
        Vector3D ac = c - a;
        Vector3D ap = p - a;
        double d1 = ab | ap;
        double d2 = ac | ap;

        if (d1 <= 0 && d2 <= 0)
        {
            return (1, 0, 0);
        }

        Vector3D bp = p - b;
        double d3 = ab | bp;
        double d4 = ac | bp;

        if (d3 >= 0 && d4 <= d3)
        {
            return (0, 1, 0);
        }

        double d5 = (d1 * d4) - (d3 * d2);

        if (d5 <= 0 && d1 >= 0 && d3 <= 0)
        {
            // Position along ab; for example, d1 = 1 and d3 = -3 give 0.25, so the weights are
            // (0.75, 0.25, 0).
            double scale = d1 / (d1 - d3);
            return (1 - scale, scale, 0);
        }

        Vector3D cp = p - c;
        double d6 = ab | cp;
        double d7 = ac | cp;

        if (d7 >= 0 && d6 <= d7)
        {
            return (0, 0, 1);
        }

        double d8 = (d6 * d2) - (d1 * d7);

        if (d8 <= 0 && d2 >= 0 && d7 <= 0)
        {
            double scale = d2 / (d2 - d7);
            return (1 - scale, 0, scale);
        }

        double d9 = (d3 * d7) - (d6 * d4);

        if (d9 <= 0 && (d4 - d3) >= 0 && (d6 - d7) >= 0)
        {
            double scale = (d4 - d3) / ((d4 - d3) + (d6 - d7));
            return (0, 1 - scale, scale);
        }

        double total = d9 + d8 + d5;

        // A zero total occurs for a degenerate triangle; returning vertex a avoids dividing by
        // zero.
        if (total == 0)
        {
            return (1, 0, 0);
        }

        // Interior case: the weights are proportional to the region terms.
        double weight1 = d8 / total;
        double weight2 = d5 / total;
        return (1 - weight1 - weight2, weight1, weight2);
    }
}
