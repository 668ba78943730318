/*
 * Wraps one member hinge as a Grasshopper goo. The hinge is made of six release values,
 * scissor-hinge switches, six nonlinearity settings of RFEM model types, and three friction
 * coefficients. Every value has its own ...Specified flag, and a flag changes only when it is
 * assigned directly. Duplicate copies each value and flag into a new instance. CastTo gives out
 * only no. The validity and text members return fixed results whatever the properties hold.
 */
using Grasshopper.Kernel.Types;
using Zennefen.WS.Rfem6.Model;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// All data sits in the auto-properties, and the inherited GH_Goo value is never assigned.
    /// Members that read this goo therefore go through these properties and not through the base
    /// value.
    /// </summary>
    public class Goo_Member_Hinge : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        public string coordinate_system { get; set; }
        /// <summary>
        /// The six release values cover the axial and shear directions (n, vy, vz) and the moments
        /// (mt, my, mz). They are doubles that default to 0, and each is independent of its
        /// nonlinearity setting further down.
        /// </summary>
        public double axial_release_n { get; set; }
        public double axial_release_vy { get; set; }
        public double axial_release_vz { get; set; }
        public double moment_release_mt { get; set; }
        public double moment_release_my { get; set; }
        public double moment_release_mz { get; set; }
        /// <summary>
        /// The scissor hinge has an enabled switch and six direction switches. Every one of them
        /// also has a Specified flag. So false with its flag true is a given false, while false
        /// with its flag false is not given at all.
        /// </summary>
        public bool scissor_type_of_hinge_enabled { get; set; }
        public bool scissor_type_of_hinge_direction_along_x { get; set; }
        public bool scissor_type_of_hinge_direction_along_y { get; set; }
        public bool scissor_type_of_hinge_direction_along_z { get; set; }
        public bool scissor_type_of_hinge_direction_around_x { get; set; }
        public bool scissor_type_of_hinge_direction_around_y { get; set; }
        public bool scissor_type_of_hinge_direction_around_z { get; set; }
        /// <summary>
        /// The nonlinearity settings use types from the RFEM model namespace and are stored exactly
        /// as assigned. Nothing here checks that a setting matches its release value.
        /// </summary>
        public member_hinge_axial_release_n_nonlinearity axial_release_n_nonlinearity { get; set; }
        public member_hinge_axial_release_vy_nonlinearity axial_release_vy_nonlinearity { get; set; }
        public member_hinge_axial_release_vz_nonlinearity axial_release_vz_nonlinearity { get; set; }
        public member_hinge_moment_release_mt_nonlinearity moment_release_mt_nonlinearity { get; set; }
        public member_hinge_moment_release_my_nonlinearity moment_release_my_nonlinearity { get; set; }
        public member_hinge_moment_release_mz_nonlinearity moment_release_mz_nonlinearity { get; set; }
        /// <summary>
        /// The friction coefficients for x, y and z are plain doubles with no range check. A
        /// negative value is kept as it is.
        /// </summary>
        public double friction_coefficient_x { get; set; }
        public double friction_coefficient_y { get; set; }
        public double friction_coefficient_z { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Every flag starts false. Setting moment_release_my = 1000 alone leaves
        /// moment_release_mySpecified false, so that value is still marked as not given.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool coordinate_systemSpecified { get; set; }
        public bool axial_release_nSpecified { get; set; }
        public bool axial_release_vySpecified { get; set; }
        public bool axial_release_vzSpecified { get; set; }
        public bool moment_release_mtSpecified { get; set; }
        public bool moment_release_mySpecified { get; set; }
        public bool moment_release_mzSpecified { get; set; }
        public bool scissor_type_of_hinge_enabledSpecified { get; set; }
        public bool scissor_type_of_hinge_direction_along_xSpecified { get; set; }
        public bool scissor_type_of_hinge_direction_along_ySpecified { get; set; }
        public bool scissor_type_of_hinge_direction_along_zSpecified { get; set; }
        public bool scissor_type_of_hinge_direction_around_xSpecified { get; set; }
        public bool scissor_type_of_hinge_direction_around_ySpecified { get; set; }
        public bool scissor_type_of_hinge_direction_around_zSpecified { get; set; }
        public bool axial_release_n_nonlinearitySpecified { get; set; }
        public bool axial_release_vy_nonlinearitySpecified { get; set; }
        public bool axial_release_vz_nonlinearitySpecified { get; set; }
        public bool moment_release_mt_nonlinearitySpecified { get; set; }
        public bool moment_release_my_nonlinearitySpecified { get; set; }
        public bool moment_release_mz_nonlinearitySpecified { get; set; }
        public bool friction_coefficient_xSpecified { get; set; }
        public bool friction_coefficient_ySpecified { get; set; }
        public bool friction_coefficient_zSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName
        {
            get
            {
                return "RFEM Member Hinge";
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Member Hinge";
            }
        }

        /// <summary>
        /// Every hinge reports itself valid, even with no values or contradictory settings, so
        /// Grasshopper never marks it invalid. IsValidWhyNot returns an empty string to match.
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
        /// Builds a new hinge by assigning each value and its flag in pairs. Any property added to
        /// the class must also be added here, or the duplicate will hold that property's default.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Member_Hinge {
                no = no,
                noSpecified = noSpecified,
                coordinate_system = coordinate_system,
                coordinate_systemSpecified = coordinate_systemSpecified,
                axial_release_n = axial_release_n,
                axial_release_nSpecified = axial_release_nSpecified,
                axial_release_vy = axial_release_vy,
                axial_release_vySpecified = axial_release_vySpecified,
                axial_release_vz = axial_release_vz,
                axial_release_vzSpecified = axial_release_vzSpecified,
                moment_release_mt = moment_release_mt,
                moment_release_mtSpecified = moment_release_mtSpecified,
                moment_release_my = moment_release_my,
                moment_release_mySpecified = moment_release_mySpecified,
                moment_release_mz = moment_release_mz,
                moment_release_mzSpecified = moment_release_mzSpecified,
                scissor_type_of_hinge_enabled = scissor_type_of_hinge_enabled,
                scissor_type_of_hinge_enabledSpecified = scissor_type_of_hinge_enabledSpecified,
                scissor_type_of_hinge_direction_along_x = scissor_type_of_hinge_direction_along_x,
                scissor_type_of_hinge_direction_along_xSpecified = scissor_type_of_hinge_direction_along_xSpecified,
                scissor_type_of_hinge_direction_along_y = scissor_type_of_hinge_direction_along_y,
                scissor_type_of_hinge_direction_along_ySpecified = scissor_type_of_hinge_direction_along_ySpecified,
                scissor_type_of_hinge_direction_along_z = scissor_type_of_hinge_direction_along_z,
                scissor_type_of_hinge_direction_along_zSpecified = scissor_type_of_hinge_direction_along_zSpecified,
                scissor_type_of_hinge_direction_around_x = scissor_type_of_hinge_direction_around_x,
                scissor_type_of_hinge_direction_around_xSpecified = scissor_type_of_hinge_direction_around_xSpecified,
                scissor_type_of_hinge_direction_around_y = scissor_type_of_hinge_direction_around_y,
                scissor_type_of_hinge_direction_around_ySpecified = scissor_type_of_hinge_direction_around_ySpecified,
                scissor_type_of_hinge_direction_around_z = scissor_type_of_hinge_direction_around_z,
                scissor_type_of_hinge_direction_around_zSpecified = scissor_type_of_hinge_direction_around_zSpecified,
                axial_release_n_nonlinearity = axial_release_n_nonlinearity,
                axial_release_n_nonlinearitySpecified = axial_release_n_nonlinearitySpecified,
                axial_release_vy_nonlinearity = axial_release_vy_nonlinearity,
                axial_release_vy_nonlinearitySpecified = axial_release_vy_nonlinearitySpecified,
                axial_release_vz_nonlinearity = axial_release_vz_nonlinearity,
                axial_release_vz_nonlinearitySpecified = axial_release_vz_nonlinearitySpecified,
                moment_release_mt_nonlinearity = moment_release_mt_nonlinearity,
                moment_release_mt_nonlinearitySpecified = moment_release_mt_nonlinearitySpecified,
                moment_release_my_nonlinearity = moment_release_my_nonlinearity,
                moment_release_my_nonlinearitySpecified = moment_release_my_nonlinearitySpecified,
                moment_release_mz_nonlinearity = moment_release_mz_nonlinearity,
                moment_release_mz_nonlinearitySpecified = moment_release_mz_nonlinearitySpecified,
                friction_coefficient_x = friction_coefficient_x,
                friction_coefficient_xSpecified = friction_coefficient_xSpecified,
                friction_coefficient_y = friction_coefficient_y,
                friction_coefficient_ySpecified = friction_coefficient_ySpecified,
                friction_coefficient_z = friction_coefficient_z,
                friction_coefficient_zSpecified = friction_coefficient_zSpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        /// <summary>
        /// Converts the hinge to its number only. With no = 4 and Q = GH_Integer, target becomes a
        /// GH_Integer holding 4 and the method returns true.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            // Only int and GH_Integer are accepted. With Q = double, or any other type, the method
            // returns false and target keeps its earlier value.
            if(typeof(Q) == typeof(int) || typeof(Q) == typeof(GH_Integer))
            {
                // Boxing no into object lets the generic cast (Q)val compile. When Q is int, that
                // cast unboxes it back to the same number.
                object val = no;
                if(typeof(Q) == typeof(GH_Integer))
                    val = new GH_Integer(no);
                
                target= (Q)val;
                return true;
            }
        return false; }

        /// <summary>
        /// The text is the same for every hinge, so the number and release values do not show when
        /// the goo is displayed.
        /// </summary>
        public override string ToString()
        {
            return "GH-RFEM-Goo" + " RFEM Member Hinge";
        }
    }
}
