/*
 * Wraps an imposed nodal deformation as Grasshopper goo. It holds a load case, node numbers, three
 * displacements, three rotations and a comment, each paired with a Specified flag that callers set
 * alongside the value. The class keeps no other state. Duplicate clones the whole record, CastTo
 * passes no to integer inputs, and IsValid always answers true.
 */
using System;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Imposed_Nodal_Deformation : GH_Goo<System.Object>, IRfemGoo
    {
        #region Public properties
        public int no { get; set; }
        public int load_case { get; set; }
        /// <summary>
        /// This is an array, so a copy made by Duplicate shares it with the original; editing an
        /// element through either instance changes both.
        /// </summary>
        public int[] nodes { get; set; }
        public double imposed_displacement_x { get; set; }
        public double imposed_displacement_y { get; set; }
        public double imposed_displacement_z { get; set; }
        public double imposed_rotation_x { get; set; }
        public double imposed_rotation_y { get; set; }
        public double imposed_rotation_z { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// The flags start false and are independent of the values: imposed_displacement_x = 0 with
        /// its flag false is the default, while 0 with the flag true is a separate, explicitly set
        /// state.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool load_caseSpecified { get; set; }
        public bool nodesSpecified { get; set; }
        public bool imposed_displacement_xSpecified { get; set; }
        public bool imposed_displacement_ySpecified { get; set; }
        public bool imposed_displacement_zSpecified { get; set; }
        public bool imposed_rotation_xSpecified { get; set; }
        public bool imposed_rotation_ySpecified { get; set; }
        public bool imposed_rotation_zSpecified { get; set; }
        public bool commentSpecified { get; set; }
        #endregion

        #region Public props
        public override string TypeName => "RFEM Imposed Nodal Deformation";

        public override string TypeDescription => "Generated RFEM Imposed Nodal Deformation";

        public override bool IsValid => true;

        public override string IsValidWhyNot => string.Empty;
        #endregion

        #region Constructors
        public Goo_Imposed_Nodal_Deformation() { }
        #endregion

        #region Public methods
        /// <summary>
        /// The copy is shallow: scalar values and flags are copied, the comment string is
        /// immutable, and nodes keeps pointing at the same array.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Imposed_Nodal_Deformation()
            {
                no = no,
                noSpecified = noSpecified,
                load_case = load_case,
                load_caseSpecified = load_caseSpecified,
                nodes = nodes,
                nodesSpecified = nodesSpecified,
                imposed_displacement_x = imposed_displacement_x,
                imposed_displacement_xSpecified = imposed_displacement_xSpecified,
                imposed_displacement_y = imposed_displacement_y,
                imposed_displacement_ySpecified = imposed_displacement_ySpecified,
                imposed_displacement_z = imposed_displacement_z,
                imposed_displacement_zSpecified = imposed_displacement_zSpecified,
                imposed_rotation_x = imposed_rotation_x,
                imposed_rotation_xSpecified = imposed_rotation_xSpecified,
                imposed_rotation_y = imposed_rotation_y,
                imposed_rotation_ySpecified = imposed_rotation_ySpecified,
                imposed_rotation_z = imposed_rotation_z,
                imposed_rotation_zSpecified = imposed_rotation_zSpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        /// <summary>
        /// Accepts only int and GH_Integer. For no = 3, an int target receives 3 and a GH_Integer
        /// target receives a new wrapper holding 3; every other target type gets false and no
        /// assignment.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            var type = typeof(Q);

            if (type == typeof(int) || type == typeof(GH_Integer))
            {
                System.Object internalValue = this.no;
                if (type == typeof(GH_Integer))
                {
                    internalValue = new GH_Integer(this.no);
                }

                // When Q is int, this unboxes the value boxed above; when Q is GH_Integer, it is a
                // reference cast of the object just created, so neither branch can fail.
                target = (Q)internalValue;
                return true;
            }

            return false;
        }

        public override string ToString()
        {
            return $"GH-RFEM-Goo {this.TypeName}";
        }
        #endregion
    }
}
