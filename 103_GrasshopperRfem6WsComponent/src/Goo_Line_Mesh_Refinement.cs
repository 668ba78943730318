/*
 * Stores one line mesh refinement definition as Grasshopper goo: a refinement type, target length,
 * number of layers, element count, gradual rows and a comment, each with a Specified flag. The
 * instance is filled by callers and carries no other state. Duplicate copies it, CastTo gives
 * integer targets its no, and ToString returns a fixed label.
 */
using System;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Line_Mesh_Refinement : GH_Goo<System.Object>, IRfemGoo
    {
        #region Public properties
        public int no { get; set; }
        /// <summary>
        /// CastTo declares a local named type, which hides this property inside that method.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_mesh_refinement_type type { get; set; }
        public double target_length { get; set; }
        public int number_of_layers { get; set; }
        public int elements_finite_elements { get; set; }
        public int gradual_rows { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Flags start false and are only copied by Duplicate, so they must be set with their
        /// values.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool typeSpecified { get; set; }
        public bool target_lengthSpecified { get; set; }
        public bool number_of_layersSpecified { get; set; }
        public bool elements_finite_elementsSpecified { get; set; }
        public bool gradual_rowsSpecified { get; set; }
        public bool commentSpecified { get; set; }
        #endregion

        #region Public props
        public override string TypeName => "RFEM Line Mesh Refinement";

        public override string TypeDescription => "Generated RFEM Line Mesh Refinement";

        public override bool IsValid => true;

        public override string IsValidWhyNot => string.Empty;
        #endregion

        #region Constructors
        public Goo_Line_Mesh_Refinement() { }
        #endregion

        #region Public methods
        public override IGH_Goo Duplicate()
        {
            // Every member here is a value type or an immutable string, so the copy shares nothing
            // with the source.
            return new Goo_Line_Mesh_Refinement()
            {
                no = no,
                noSpecified = noSpecified,
                type = type,
                typeSpecified = typeSpecified,
                target_length = target_length,
                target_lengthSpecified = target_lengthSpecified,
                number_of_layers = number_of_layers,
                number_of_layersSpecified = number_of_layersSpecified,
                elements_finite_elements = elements_finite_elements,
                elements_finite_elementsSpecified = elements_finite_elementsSpecified,
                gradual_rows = gradual_rows,
                gradual_rowsSpecified = gradual_rowsSpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        public override bool CastTo<Q>(ref Q target)
        {
            var type = typeof(Q);

            // With no = 2, an int target gets 2 and a GH_Integer target gets a new GH_Integer(2);
            // other types return false and leave target alone.
            if (type == typeof(int) || type == typeof(GH_Integer))
            {
                System.Object internalValue = this.no;
                if (type == typeof(GH_Integer))
                {
                    internalValue = new GH_Integer(this.no);
                }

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
