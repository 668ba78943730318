using Rhino.Geometry;
using System.Collections.Generic;

namespace RhinoZennefenPlugin
{
    /// <summary>
    /// Two nodes are equal when NodesComparer puts them within the tolerance (0.0005 by default).
    /// </summary>
    public class NodesEqualityComparer : IEqualityComparer<Node>
    {
        private readonly NodesComparer comparer;

        public NodesEqualityComparer(double tolerance = 0.0005)
        {
            this.comparer = new NodesComparer(false, tolerance);
        }

        public bool Equals(Node x, Node y)
        {
            return comparer.Compare(x, y) == 0;
        }

        /// <summary>
        /// All nodes share one hash, so hash-based collections group nodes by the tolerance check
        /// in Equals.
        /// </summary>
        public int GetHashCode(Node obj)
        {
            return 0;
        }
    }
}
