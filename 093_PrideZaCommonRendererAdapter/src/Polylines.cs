/*
 * Finds the point at a given share of a polyline's length.
 */
using PrideZa.Geometry;

namespace PrideZa.Common.Renderer.Adapter;

/// <summary>Measures along polylines.</summary>
public static class Polylines
{
    /// <summary>A point the given share of <paramref name="points"/>' length from the first.</summary>
    public static Point3D Along(IReadOnlyList<Point3D> points, double share)
    {
        double length = 0;

        for (int i = 1; i < points.Count; i++)
        {
            length += (points[i] - points[i - 1]).Magnitude;
        }

        double at = share * length;

        for (int i = 1; i < points.Count; i++)
        {
            double piece = (points[i] - points[i - 1]).Magnitude;

            // For (0,0,0), (2,0,0), (2,2,0) and share 0.75, the length is 4 and at is 3. The first
            // piece leaves 1, so the result is (2,1,0). A share of 1 or more ends at the last
            // point.
            if (at < piece)
            {
                return points[i - 1] + (points[i] - points[i - 1]) * (at / piece);
            }

            at -= piece;
        }

        return points[^1];
    }
}
