/*
 * Represents one line as Grasshopper goo: a Rhino curve together with its definition node numbers,
 * line type, rotation settings, mesh refinement number and comment, each with a Specified flag.
 * Values are set from outside through the setters. Duplicate copies the record, CastTo exposes no
 * as an integer, and ToString gives the label "GH-RFEM-Goo RFEM Line".
 */
using System;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Line : GH_Goo<System.Object>, IRfemGoo
    {
        #region Public properties
        /// <summary>
        /// Curve is a reference type, so Duplicate passes this same curve object to the copy rather
        /// than a duplicate of its geometry.
        /// </summary>
        public Curve curve { get; set; }
        public int no { get; set; }
        /// <summary>
        /// An array shared by reference between an instance and its duplicates, and null until a
        /// caller sets it.
        /// </summary>
        public int[] definition_nodes { get; set; }
        /// <summary>
        /// Inside CastTo a local variable also named type hides this property, so there type always
        /// means typeof(Q) and never this value.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_type type { get; set; }
        public Zennefen.WS.Rfem6.Model.line_rotation_specification_type rotation_specification_type { get; set; }
        public double rotation_angle { get; set; }
        public int rotation_help_node { get; set; }
        public Zennefen.WS.Rfem6.Model.line_rotation_plane rotation_plane { get; set; }
        public int mesh_refinement { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Each value has a flag that defaults to false; in this class the flags are only copied by
        /// Duplicate, so the caller must set them together with the values.
        /// </summary>
        public bool curveSpecified { get; set; }
        public bool noSpecified { get; set; }
        public bool definition_nodesSpecified { get; set; }
        public bool typeSpecified { get; set; }
        public bool rotation_specification_typeSpecified { get; set; }
        public bool rotation_angleSpecified { get; set; }
        public bool rotation_help_nodeSpecified { get; set; }
        public bool rotation_planeSpecified { get; set; }
        public bool mesh_refinementSpecified { get; set; }
        public bool commentSpecified { get; set; }
        #endregion

        #region Public props
        public override string TypeName => "RFEM Line";

        public override string TypeDescription => "Generated RFEM Line";

        public override bool IsValid => true;

        public override string IsValidWhyNot => string.Empty;
        #endregion

        #region Constructors
        public Goo_Line() { }
        #endregion

        #region Public methods
        /// <summary>
        /// Copies every value together with its flag; curve and definition_nodes end up shared with
        /// the source, while the other members are copied by value.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Line()
            {
                curve = curve,
                curveSpecified = curveSpecified,
                no = no,
                noSpecified = noSpecified,
                definition_nodes = definition_nodes,
                definition_nodesSpecified = definition_nodesSpecified,
                type = type,
                typeSpecified = typeSpecified,
                rotation_specification_type = rotation_specification_type,
                rotation_specification_typeSpecified = rotation_specification_typeSpecified,
                rotation_angle = rotation_angle,
                rotation_angleSpecified = rotation_angleSpecified,
                rotation_help_node = rotation_help_node,
                rotation_help_nodeSpecified = rotation_help_nodeSpecified,
                rotation_plane = rotation_plane,
                rotation_planeSpecified = rotation_planeSpecified,
                mesh_refinement = mesh_refinement,
                mesh_refinementSpecified = mesh_refinementSpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        public override bool CastTo<Q>(ref Q target)
        {
            // This local hides the type property; renaming either one would make the comparisons
            // below read unambiguously.
            var type = typeof(Q);

            // Only int and GH_Integer are served, both from no. For no = 12, an int target gets 12
            // and a GH_Integer target gets a new GH_Integer(12); any other type returns false.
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
