using System;
using System.Collections.Generic;

namespace RhinoZennefenPlugin
{
    /// <summary>
    /// Orders nodes either by number or by coordinates within a tolerance, falling back to the
    /// comment text when all coordinates match.
    /// </summary>
    public class NodesComparer : IComparer<Node>
    {
        private readonly bool onlyNumbers;
        private readonly double tolerance;

        /// <summary>
        /// nodes comparer constructor
        /// </summary>
        /// <param name="onlyNumbers">compare nodes only by their numbers</param>
        /// <param name="tolerance">default value is 0.0005</param>
        public NodesComparer(bool onlyNumbers = false, double tolerance = 0.0005)
        {
            this.tolerance = tolerance;
            this.onlyNumbers = onlyNumbers;
        }

        /// <summary>
        /// compares node by X, Y and Z coordinates
        /// </summary>
        /// <param name="n1">one node</param>
        /// <param name="n2">another node</param>
        /// <returns></returns>
        public int Compare(Node n1, Node n2)
        {
            if (onlyNumbers)
            {
                if (n1.No < n2.No)
                {
                    return -1;
                }
                if (n1.No > n2.No)
                {
                    return 1;
                }
                return 0;
            }
            // Axes are checked in X, Y, Z order, so a difference in X beyond tolerance decides the
            // result before Y or Z are looked at.
            double diffX = n1.X - n2.X;
            double diffY = n1.Y - n2.Y;
            double diffZ = n1.Z - n2.Z;

            if (diffX > this.tolerance)
            {
                return 1;
            }
            // Both bounds are exclusive, so a difference of exactly -tolerance or +tolerance
            // counts as equal on that axis.
            if (diffX < -this.tolerance)
            {
                return -1;
            }
            if (diffY > this.tolerance)
            {
                return 1;
            }
            if (diffY < -this.tolerance)
            {
                return -1;
            }
            if (diffZ > this.tolerance)
            {
                return 1;
            }
            if (diffZ < -this.tolerance)
            {
                return -1;
            }
            // Nodes at the same position within tolerance are still told apart by comment,
            // compared case-insensitively.
            return string.Compare(n1.Comment, n2.Comment, StringComparison.OrdinalIgnoreCase);
        }
    }
}
