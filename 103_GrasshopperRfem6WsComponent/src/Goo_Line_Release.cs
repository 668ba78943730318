/*
 * Wraps one line release as Grasshopper goo. It lists the released lines, members, surfaces and
 * solids and the nodes used as definition nodes, along with a release type number, a release
 * location and a comment, each flagged by a matching Specified property. Callers fill the instance
 * through its setters. Duplicate makes a shallow copy, CastTo yields no for integer targets, and
 * ToString returns a constant label.
 */
using System;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Line_Release : GH_Goo<System.Object>, IRfemGoo
    {
        #region Public properties
        public int no { get; set; }
        /// <summary>
        /// This and the other int[] members below are copied by reference in Duplicate, so all five
        /// arrays stay shared between an instance and its copies.
        /// </summary>
        public int[] lines { get; set; }
        /// <summary>
        /// A plain int, so a value of 0 and an unset value differ only through
        /// line_release_typeSpecified.
        /// </summary>
        public int line_release_type { get; set; }
        public int[] released_members { get; set; }
        public int[] released_surfaces { get; set; }
        public int[] released_solids { get; set; }
        public Zennefen.WS.Rfem6.Model.line_release_release_location release_location { get; set; }
        public int[] use_nodes_as_definition_nodes { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Every flag starts false, and in this class they are only copied, so each flag must be
        /// set together with its value.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool linesSpecified { get; set; }
        public bool line_release_typeSpecified { get; set; }
        public bool released_membersSpecified { get; set; }
        public bool released_surfacesSpecified { get; set; }
        public bool released_solidsSpecified { get; set; }
        public bool release_locationSpecified { get; set; }
        public bool use_nodes_as_definition_nodesSpecified { get; set; }
        public bool commentSpecified { get; set; }
        #endregion

        #region Public props
        public override string TypeName => "RFEM Line Release";

        public override string TypeDescription => "Generated RFEM Line Release";

        public override bool IsValid => true;

        public override string IsValidWhyNot => string.Empty;
        #endregion

        #region Constructors
        public Goo_Line_Release() { }
        #endregion

        #region Public methods
        public override IGH_Goo Duplicate()
        {
            // The copy gets its own scalar values and flags, but lines, released_members,
            // released_surfaces, released_solids and use_nodes_as_definition_nodes reference the
            // source's arrays.
            return new Goo_Line_Release()
            {
                no = no,
                noSpecified = noSpecified,
                lines = lines,
                linesSpecified = linesSpecified,
                line_release_type = line_release_type,
                line_release_typeSpecified = line_release_typeSpecified,
                released_members = released_members,
                released_membersSpecified = released_membersSpecified,
                released_surfaces = released_surfaces,
                released_surfacesSpecified = released_surfacesSpecified,
                released_solids = released_solids,
                released_solidsSpecified = released_solidsSpecified,
                release_location = release_location,
                release_locationSpecified = release_locationSpecified,
                use_nodes_as_definition_nodes = use_nodes_as_definition_nodes,
                use_nodes_as_definition_nodesSpecified = use_nodes_as_definition_nodesSpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        public override bool CastTo<Q>(ref Q target)
        {
            var type = typeof(Q);

            // Serves int and GH_Integer only: for no = 9 these give 9 and a new GH_Integer holding
            // 9, and any other type returns false.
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
