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
        /// The node's own hash is used, so hash-based collections may not group nodes that only
        /// match within the tolerance.
        /// </summary>
        public int GetHashCode(Node obj)
        {
            return obj.GetHashCode();
        }
    }
}
