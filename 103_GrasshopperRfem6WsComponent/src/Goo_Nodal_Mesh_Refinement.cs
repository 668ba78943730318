using System;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Nodal_Mesh_Refinement : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        /// <summary>
        /// This property is named type, the same as the local Type variable in CastTo; inside that
        /// method the local hides the property, which stays reachable as this.type.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.nodal_mesh_refinement_type type { get; set; }
        public double circular_radius { get; set; }
        public double circular_target_inner_length { get; set; }
        public double circular_target_outer_length { get; set; }
        public Zennefen.WS.Rfem6.Model.nodal_mesh_refinement_circular_length_arrangement circular_length_arrangement { get; set; }
        public double rectangular_side { get; set; }
        public double rectangular_target_inner_length { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// These flags start false, and the class only stores and copies them.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool typeSpecified { get; set; }
        public bool circular_radiusSpecified { get; set; }
        public bool circular_target_inner_lengthSpecified { get; set; }
        public bool circular_target_outer_lengthSpecified { get; set; }
        public bool circular_length_arrangementSpecified { get; set; }
        public bool rectangular_sideSpecified { get; set; }
        public bool rectangular_target_inner_lengthSpecified { get; set; }
        public bool commentSpecified { get; set; }
        public override string TypeName
        {
            get
            {
                return "RFEM Nodal Mesh Refinement";
            }
        }
        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Nodal Mesh Refinement";
            }
        }
        /// <summary>
        /// Reports valid for any values, including a zero radius or side, or circular and
        /// rectangular settings filled in together.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return true;
            }
        }

        public override string IsValidWhyNot
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Copies field by field. The properties hold no arrays, so the copy shares nothing mutable
        /// with the original.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Nodal_Mesh_Refinement() { no = this.no, noSpecified = this.noSpecified, type = this.type, typeSpecified = this.typeSpecified, circular_radius = this.circular_radius, circular_radiusSpecified = this.circular_radiusSpecified, circular_target_inner_length = this.circular_target_inner_length, circular_target_inner_lengthSpecified = this.circular_target_inner_lengthSpecified, circular_target_outer_length = this.circular_target_outer_length, circular_target_outer_lengthSpecified = this.circular_target_outer_lengthSpecified, circular_length_arrangement = this.circular_length_arrangement, circular_length_arrangementSpecified = this.circular_length_arrangementSpecified, rectangular_side = this.rectangular_side, rectangular_sideSpecified = this.rectangular_sideSpecified, rectangular_target_inner_length = this.rectangular_target_inner_length, rectangular_target_inner_lengthSpecified = this.rectangular_target_inner_lengthSpecified, comment = this.comment, commentSpecified = this.commentSpecified };
        }

        /// <summary>
        /// With no = 2, requesting int yields 2 and requesting GH_Integer yields a new
        /// GH_Integer(2), both returning true; any other type returns false.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            // This refers to the local variable, not the type property declared above.
            Type type = typeof(Q);
                
            if (type == typeof(int)
                || type == typeof(GH_Integer))
            {
                var res = (object)this.no;
                if (type == typeof(GH_Integer))
                {
                    res = new GH_Integer(this.no);
                }
                target = (Q)res;
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            return $"GH-RFEM-Goo RFEM Nodal Mesh Refinement";
        }
    }
}
