/*
 * Wraps one surface mesh refinement as Grasshopper data: an int no, a double target_length and a
 * string comment, each beside a bool flag with a Specified suffix. Duplicate copies all six into a
 * new instance that shares nothing mutable, and CastTo turns the wrapper into its no when an int
 * or GH_Integer is asked for.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel.Parameters;
using Rhino.Geometry;
using Rhino;

namespace GrasshopperRfem6WsComponent
{
    public  class Goo_Surface_Mesh_Refinement : GH_Goo<object>, IRfemGoo
    {

        public  int no { get; set; }
        public  double target_length { get; set; }
        public  string comment { get; set; }
        public  bool noSpecified { get; set; }
        public  bool target_lengthSpecified { get; set; }
        public  bool commentSpecified { get; set; }

        public override string TypeName => "RFEM Surface Mesh Refinement";

        public override string TypeDescription => "Generated RFEM Surface Mesh Refinement";

        public override bool IsValid => true;

        public override string IsValidWhyNot => String.Empty;

        public override IGH_Goo Duplicate()
        {
            return new Goo_Surface_Mesh_Refinement
            {
               no = no,
               noSpecified = noSpecified,
               target_length = target_length,
               target_lengthSpecified = target_lengthSpecified,
               comment = comment,
               commentSpecified = commentSpecified,
               };
        }

        /// <summary>
        /// Example: no = 4 gives the int 4, or a new GH_Integer holding 4. Any other target type
        /// returns false and leaves target unchanged.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type t = typeof(Q);
            if ( t == typeof(int) || t == typeof(GH_Integer))
            {
                object dummy = no;
                if (t == typeof(GH_Integer))
                    dummy = new GH_Integer( no );

                target = (Q)dummy;
                return true;
            }
            return false;
        }


        public override string ToString()
        {
          return "GH-RFEM-Goo RFEM Surface Mesh Refinement";
        }


    }

}
