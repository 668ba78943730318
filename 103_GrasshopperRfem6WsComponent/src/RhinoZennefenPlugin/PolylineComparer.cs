using System.Collections.Generic;
using System.Linq;

namespace RhinoZennefenPlugin
{
    /// <summary>
    /// comparer class for polylines
    /// </summary>
    public class PolylineComparer : IEqualityComparer<int[]>
    {
        /// <summary>
        /// comparing equality of polylines
        /// </summary>
        /// <param name="x">first polyline</param>
        /// <param name="y">second polyline</param>
        /// <returns></returns>
        public bool Equals(int[] x, int[] y)
        {
            // A polyline walked in either direction counts as the same, so [1,2,3] equals [3,2,1];
            // a different start node does not.
            if (x.SequenceEqual(y) || x.SequenceEqual(y.Reverse()))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// simple hashing function that always returns 1
        /// </summary>
        /// <param name="obj"> does not matters</param>
        /// <returns></returns>
        public int GetHashCode(int[] obj)
        {
            //nothing fancy
            return 1;
        }
    }
}
