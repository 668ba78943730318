using System;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Holds one line hinge record as Grasshopper goo: an assigned_to string, three translational
    /// releases, one rotational release, a nonlinearity setting for each of those four, and a
    /// comment. Each value carries a Specified flag, and callers fill both through the setters.
    /// Duplicate produces an independent instance with every member copied, CastTo turns the record
    /// into its no for integer targets, and ToString returns a fixed label.
    /// </summary>
    public class Goo_Line_Hinge : GH_Goo<System.Object>, IRfemGoo
    {
        #region Public properties
        public int no { get; set; }
        /// <summary>
        /// Unlike the array members of the neighbouring types, this is a string; strings are
        /// immutable, so sharing it with a duplicate has no side effects.
        /// </summary>
        public string assigned_to { get; set; }
        public double translational_release_u_x { get; set; }
        public double translational_release_u_y { get; set; }
        public double translational_release_u_z { get; set; }
        public double rotational_release_phi_x { get; set; }
        /// <summary>
        /// Each of the four release values above has one nonlinearity setting here, matched by
        /// suffix: u_x, u_y, u_z and phi_x.
        /// </summary>
        public Zennefen.WS.Rfem6.Model.line_hinge_translational_release_u_x_nonlinearity translational_release_u_x_nonlinearity { get; set; }
        public Zennefen.WS.Rfem6.Model.line_hinge_translational_release_u_y_nonlinearity translational_release_u_y_nonlinearity { get; set; }
        public Zennefen.WS.Rfem6.Model.line_hinge_translational_release_u_z_nonlinearity translational_release_u_z_nonlinearity { get; set; }
        public Zennefen.WS.Rfem6.Model.line_hinge_rotational_release_phi_x_nonlinearity rotational_release_phi_x_nonlinearity { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Flags default to false and are not tied to the values by any code here, so a hinge with
        /// translational_release_u_x = 5 still reports its flag as false unless the flag is set as
        /// well.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool assigned_toSpecified { get; set; }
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
        public override string TypeName => "RFEM Line Hinge";

        public override string TypeDescription => "Generated RFEM Line Hinge";

        /// <summary>
        /// Always true, so an instance with no set values, where no is 0 and assigned_to is null,
        /// still reports as valid.
        /// </summary>
        public override bool IsValid => true;

        public override string IsValidWhyNot => string.Empty;
        #endregion

        #region Constructors
        public Goo_Line_Hinge() { }
        #endregion

        #region Public methods
        /// <summary>
        /// Copies all eleven values and their eleven flags; no member of this type is an array, so
        /// the copy shares nothing that can be changed through the original.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Line_Hinge()
            {
                no = no,
                noSpecified = noSpecified,
                assigned_to = assigned_to,
                assigned_toSpecified = assigned_toSpecified,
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
            // Q decides the result. With no = 4, CastTo<int> yields 4 and CastTo<GH_Integer>
            // yields a new GH_Integer holding 4; a request for any other type returns false
            // without touching target.
            var type = typeof(Q);

            if (type == typeof(int) || type == typeof(GH_Integer))
            {
                // Boxing is needed here because C# cannot convert int straight to an unconstrained
                // Q; casting the object to Q works for both accepted types.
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
            // The label depends only on TypeName, so all line hinges print the same text.
            return $"GH-RFEM-Goo {this.TypeName}";
        }
        #endregion
    }
}
