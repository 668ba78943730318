using Zennefen.WS.Rfem6.Model;
using System.Collections.Generic;
using System.Linq;

namespace RhinoZennefenPlugin
{
    /// <summary>
    /// comparing nurbs curves represented as a dictionary row[] = (x1, y1, z1, w1), (x2, y2, z2, w2)...
    /// </summary>
    public class NurbsComparer : IEqualityComparer<line_nurbs_control_points_row[]>
    {
        private readonly NodesEqualityComparer comparer;

        /// <summary>
        /// Constructor for nurbs comparer
        /// </summary>
        /// <param name="tolerance">how much points can differ when they are equal?</param>
        public NurbsComparer(double tolerance = 0.0005)
        {
            this.comparer = new NodesEqualityComparer(tolerance);
        }

        /// <summary>
        /// equality function for nurbs curves represented as a dictionary row[] = (x1, y1, z1, w1), (x2, y2, z2, w2)...
        /// </summary>
        /// <param name="x">nurbs control points</param>
        /// <param name="y">nurbs control points</param>
        /// <returns></returns>
        public bool Equals(line_nurbs_control_points_row[] x, line_nurbs_control_points_row[] y)
        {
            // A null array is never equal to anything, not even another null.
            if (x == null || y == null)
            {
                return false;
            }
            if (x.Length != y.Length)
            {
                return false;
            }

            // Only global coordinates are compared here; the node tolerance applies per point and
            // the order of points must match.
            var xPoints = x.Select(r => r.row).Select(c => new Node { X = c.global_coordinates.x, Y = c.global_coordinates.y, Z = c.global_coordinates.z, });
            var yPoints = y.Select(r => r.row).Select(c => new Node { X = c.global_coordinates.x, Y = c.global_coordinates.y, Z = c.global_coordinates.z, });

            // Weights are compared only after positions match, and they must be exactly equal with
            // no tolerance.
            if (xPoints.SequenceEqual(yPoints, comparer))
            {
                var xControlPoints = x.Select(r => r.row).Select(c => c.weight);
                var yControlPoints = y.Select(r => r.row).Select(c => c.weight);
                if (xControlPoints.SequenceEqual(yControlPoints))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// simple hashing function that always returns 1
        /// </summary>
        /// <param name="obj"> does not matters</param>
        /// <returns></returns>
        public int GetHashCode(line_nurbs_control_points_row[] obj)
        {
            //nothing fancy
            return 1;
        }
    }
}
