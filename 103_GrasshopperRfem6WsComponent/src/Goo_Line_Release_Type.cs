/*
 * Holds one line release type as Grasshopper goo: three translational releases and one rotational
 * release, a nonlinearity setting for each of those four, and a comment, all paired with Specified
 * flags. It references no lines or nodes, only the release values themselves. Callers set values
 * and flags through the setters. Duplicate yields a fully independent copy, CastTo exposes no to
 * integer targets, and ToString prints a fixed label.
 */
using System;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Line_Release_Type : GH_Goo<System.Object>, IRfemGoo
    {
        #region Public properties
        public int no { get; set; }
        public double translational_release_u_x { get; set; }
        public double translational_release_u_y { get; set; }
        public double translational_release_u_z { get; set; }
        public double rotational_release_phi_x { get; set; }
        /// <summary>
        /// The four nonlinearity settings pair by suffix with the four release values above, in the
        /// same order: u_x, u_y, u_z and phi_x.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_release_type_translational_release_u_x_nonlinearity translational_release_u_x_nonlinearity { get; set; }
        public Zennefen.WS.Rfem6.Model.line_release_type_translational_release_u_y_nonlinearity translational_release_u_y_nonlinearity { get; set; }
        public Zennefen.WS.Rfem6.Model.line_release_type_translational_release_u_z_nonlinearity translational_release_u_z_nonlinearity { get; set; }
        public Zennefen.WS.Rfem6.Model.line_release_type_rotational_release_phi_x_nonlinearity rotational_release_phi_x_nonlinearity { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Defaults are 0 for the numbers and false for every flag; nothing here keeps a flag in
        /// step with its value, so Duplicate copies whatever combination the caller left behind.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool translational_release_u_xSpecified { get; set; }
        public bool translational_release_u_ySpecified { get; set; }
        public bool translational_release_u_zSpecified { get; set; }
        public bool rotational_release_phi_xSpecified { get; set; }
        public bool translational_release_u_x_nonlinearitySpecified { get; set; }
        public bool translational_release_u_y_nonlinearitySpecified { get; set; }
        public bool translational_release_u_z_nonlinearitySpecified { get; set; }
        public bool rotational_release_phi_x_nonlinearitySpecified { get; set; }
        public bool commentSpecified { get; set; }
        #endregion

        #region Public props
        public override string TypeName => "RFEM Line Release Type";

        public override string TypeDescription => "Generated RFEM Line Release Type";

        /// <summary>
        /// Always true, so a release type with all releases at 0 and no flags set is still reported
        /// valid, and IsValidWhyNot is always empty.
        /// </summary>
        public override bool IsValid => true;

        public override string IsValidWhyNot => string.Empty;
        #endregion

        #region Constructors
        public Goo_Line_Release_Type() { }
        #endregion

        #region Public methods
        public override IGH_Goo Duplicate()
        {
            // No member is an array or other mutable reference, so after this copy, changes to
            // either instance do not affect the other.
            return new Goo_Line_Release_Type()
            {
                no = no,
                noSpecified = noSpecified,
                translational_release_u_x = translational_release_u_x,
                translational_release_u_xSpecified = translational_release_u_xSpecified,
                translational_release_u_y = translational_release_u_y,
                translational_release_u_ySpecified = translational_release_u_ySpecified,
                translational_release_u_z = translational_release_u_z,
                translational_release_u_zSpecified = translational_release_u_zSpecified,
                rotational_release_phi_x = rotational_release_phi_x,
                rotational_release_phi_xSpecified = rotational_release_phi_xSpecified,
                translational_release_u_x_nonlinearity = translational_release_u_x_nonlinearity,
                translational_release_u_x_nonlinearitySpecified = translational_release_u_x_nonlinearitySpecified,
                translational_release_u_y_nonlinearity = translational_release_u_y_nonlinearity,
                translational_release_u_y_nonlinearitySpecified = translational_release_u_y_nonlinearitySpecified,
                translational_release_u_z_nonlinearity = translational_release_u_z_nonlinearity,
                translational_release_u_z_nonlinearitySpecified = translational_release_u_z_nonlinearitySpecified,
                rotational_release_phi_x_nonlinearity = rotational_release_phi_x_nonlinearity,
                rotational_release_phi_x_nonlinearitySpecified = rotational_release_phi_x_nonlinearitySpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        public override bool CastTo<Q>(ref Q target)
        {
            // Q selects the branch. With no = 6, an int target gets 6 and a GH_Integer target gets
            // a new GH_Integer(6); a string or double target returns false with target unchanged.
            var type = typeof(Q);

            if (type == typeof(int) || type == typeof(GH_Integer))
            {
                // Boxing first is needed because C# cannot convert an int directly to an
                // unconstrained type parameter.
                System.Object internalValue = this.no;
                if (type == typeof(GH_Integer))
                {
                    internalValue = new GH_Integer(this.no);
                }

                target = (Q)internalValue;
                return true;
            }

            // Returning false is how this method signals an unsupported target type; only no is
            // exposed, never the release values.
            return false;
        }

        public override string ToString()
        {
            // The text is the same for every instance: "GH-RFEM-Goo " followed by TypeName.
            return $"GH-RFEM-Goo {this.TypeName}";
        }
        #endregion
    }
}
