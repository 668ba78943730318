/*
 * Wraps one member eccentricity, meaning a coordinate system name plus three offsets, as a
 * Grasshopper goo. Each value has a ...Specified flag that must be set separately from the value.
 * Duplicate copies all values and flags, and CastTo exposes only no as int or GH_Integer.
 */
using Grasshopper.Kernel.Types;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Member_Eccentricity : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        /// <summary>
        /// The coordinate system is kept as a string and is not checked here. A null stays null,
        /// and Duplicate copies it as null.
        /// </summary>
        public string coordinate_system { get; set; }
        public double offset_x { get; set; }
        public double offset_y { get; set; }
        public double offset_z { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Each flag starts false, so an offset_x of 0.25 left with offset_xSpecified false is
        /// still marked as not given.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool coordinate_systemSpecified { get; set; }
        public bool offset_xSpecified { get; set; }
        public bool offset_ySpecified { get; set; }
        public bool offset_zSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName
        {
            get
            {
                return "RFEM Member Eccentricity";
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Member Eccentricity";
            }
        }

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
        /// Returns a new instance with every value and flag copied. All properties are value types
        /// or strings, so later edits to the copy leave the original unchanged.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Member_Eccentricity {
                no = no,
                noSpecified = noSpecified,
                coordinate_system = coordinate_system,
                coordinate_systemSpecified = coordinate_systemSpecified,
                offset_x = offset_x,
                offset_xSpecified = offset_xSpecified,
                offset_y = offset_y,
                offset_ySpecified = offset_ySpecified,
                offset_z = offset_z,
                offset_zSpecified = offset_zSpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        /// <summary>
        /// With no = 3 and Q = int, target becomes 3 and the method returns true. With any Q other
        /// than int or GH_Integer, it returns false and target is untouched.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            if(typeof(Q) == typeof(int) || typeof(Q) == typeof(GH_Integer))
            {
                object val = no;
                if(typeof(Q) == typeof(GH_Integer))
                    val = new GH_Integer(no);
                
                target= (Q)val;
                return true;
            }
        return false; }

        /// <summary>
        /// The text is fixed and leaves out no and the offsets.
        /// </summary>
        public override string ToString()
        {
            return "GH-RFEM-Goo" + " RFEM Member Eccentricity";
        }
    }
}
