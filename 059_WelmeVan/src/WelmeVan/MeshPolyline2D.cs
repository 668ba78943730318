using System.Collections.Generic;

namespace WelmeVan
{
    internal static class MeshPolyline2D
    {
        /// <summary>
        /// Check if the polyline is closed
        /// </summary>
        /// <param name="polyline">Input polyline </param>
        /// <returns>Return true if the polygon is closed</returns>
        public static bool IsClosed(IList<MeshPoint2D> polyline)
        {
            // Needs three points and an exact, not tolerant, match of first and last.
            if (polyline.Count > 2)
            {
                return polyline[0].X == polyline[^1].X && polyline[0].Y == polyline[^1].Y;
            }

            return false;
        }

        /// <summary>
        /// Computes area of a polygon
        /// </summary>
        /// <param name="polyline">Input polygon</param>
        /// <returns>Algebraic area of a polygon</returns>
        public static double Area(IList<MeshPoint2D> polyline)
        {
            var nrPoints = polyline.Count;
            if (nrPoints < 3)
                return 0;

            double doubleArea = 0;

            // Shoelace sum: the mult terms cancel, leaving x_i*y_j - x_j*y_i. The unit square
            // (0,0),(1,0),(1,1),(0,1) sums to 2, giving area 1.
            for (int i = nrPoints - 2, j = nrPoints - 1; i >= 0; i--, j--)
            {
                double mult = polyline[i].Y * polyline[i].X;
                doubleArea += polyline[j].Y * polyline[i].X - mult - polyline[j].X * polyline[i].Y + mult;
            }

            // Only an open polyline needs the closing edge from last to first point.
            if (IsClosed(polyline) == false)
            {
                int L = nrPoints - 1;
                double mult = polyline[L].Y * polyline[L].X;
                doubleArea += polyline[0].Y * polyline[L].X - mult - polyline[0].X * polyline[L].Y + mult;
            }

            return doubleArea * 0.5;
        }

        /// <summary>
        /// Check if the polygon is counter-clockwise oriented
        /// </summary>
        /// <param name="polyline">Input polygon</param>
        /// <returns>Return true if the polygon is counter-clockwise oriented</returns>
        public static bool IsCounterClockwise(IList<MeshPoint2D> polyline)
        {
            // Zero area, including fewer than three points, counts as counter-clockwise.
            return Area(polyline) >= 0;
        }
    }
}
