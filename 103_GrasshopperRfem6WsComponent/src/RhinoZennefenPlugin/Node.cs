/*
 * Plain node record that converts into the web-service node type, using either local or global
 * coordinates. It also supplies a hash code that tolerates small coordinate differences.
 */
using System;

namespace RhinoZennefenPlugin
{
    public struct Node
    {
        public int No;
        public double X;
        public double Y;
        public double Z;
        public string Comment;
        public int MeshRefinement;
        public bool MeshRefinementSpecified;
        /// <summary>
        /// Margin around a rounding boundary within which a coordinate is left out of the hash.
        /// </summary>
        private const double diffCheck = 0.12;

        /// <summary>
        /// A coordinate counts only if rounding it, it plus 0.12 and it minus 0.12 all give the
        /// same integer, so nearby values do not split over a boundary. For example, X=2.3, Y=1.0,
        /// Z=0 gives 1 + 2 + 1*2400 + 0 = 2403, while X=2.45 adds nothing because 2.57 rounds to 3.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 1;
            if (Math.Round(this.X) == Math.Round(this.X + diffCheck) && Math.Round(this.X) == Math.Round(this.X - diffCheck))
            {
                hash += (int)Math.Round(this.X);
            }
            if (Math.Round(this.Y) == Math.Round(this.Y + diffCheck) && Math.Round(this.Y) == Math.Round(this.Y - diffCheck))
            {
                hash += (int)Math.Round(this.Y) * 1200 * 2;
            }
            if (Math.Round(this.Z) == Math.Round(this.Z + diffCheck) && Math.Round(this.Z) == Math.Round(this.Z - diffCheck))
            {
                hash += (int)Math.Round(this.Z) * 1000 * 1000;
            }
            return hash;
        }

        /// <summary>
        /// Transforms this node to WS model node class
        /// </summary>
        /// <returns></returns>
        public Zennefen.WS.Rfem6.Model.node GetWsNode()
        {
            // Fills the local coordinate fields and marks all three as specified. The mesh
            // refinement flag is copied as is.
            return new Zennefen.WS.Rfem6.Model.node()
            {
                no = this.No,
                coordinate_1 = this.X,
                coordinate_2 = this.Y,
                coordinate_3 = this.Z,
                coordinate_1Specified = true,
                coordinate_2Specified = true,
                coordinate_3Specified = true,
                comment = this.Comment,
                mesh_refinement = this.MeshRefinement,
                mesh_refinementSpecified = this.MeshRefinementSpecified,
            };
        }
        /// <summary>
        /// Transforms this node to WS model node class as a Global node
        /// </summary>
        /// <returns></returns>
        public Zennefen.WS.Rfem6.Model.node GetWsNodeAsGlobal()
        {
            // Same as GetWsNode, but fills the global coordinate fields instead.
            return new Zennefen.WS.Rfem6.Model.node()
            {
                no = this.No,
                global_coordinate_1 = this.X,
                global_coordinate_2 = this.Y,
                global_coordinate_3 = this.Z,
                global_coordinate_1Specified = true,
                global_coordinate_2Specified = true,
                global_coordinate_3Specified = true,
                comment = this.Comment,
                mesh_refinement = this.MeshRefinement,
                mesh_refinementSpecified = this.MeshRefinementSpecified,
            };
        }
    }
}
