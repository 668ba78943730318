/*
 * Provides an equality comparer that treats two line hinges as equal when their four release
 * settings and comment match.
 */
using Zennefen.WS.Rfem6.Model;
using System.Collections.Generic;

namespace GrasshopperRfem6WsComponent.WS_Comparers
{
    public class ComparerLineHinge : IEqualityComparer<line_hinge>
    {
        public bool Equals(line_hinge x, line_hinge y)
        {
            // Hinge numbers and all other fields are ignored, so hinges that differ only in those
            // count as equal.
            if (x.translational_release_u_x != y.translational_release_u_x ||
                x.translational_release_u_y != y.translational_release_u_y ||
                x.translational_release_u_z != y.translational_release_u_z ||
                x.rotational_release_phi_x != y.rotational_release_phi_x ||
                x.comment != y.comment)
            {
                return false;
            }
            return true;
        }

        public int GetHashCode(line_hinge obj)
        {
            // Every hinge gets the same hash code, so hash-based lookups compare through Equals
            // alone.
            return 1;
        }
    }
}
