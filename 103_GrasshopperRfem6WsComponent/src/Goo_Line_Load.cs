/*
 * Packages one line load as Grasshopper goo. It holds a load case, target line numbers, load type,
 * distribution, direction, a coordinate system string, a base magnitude, three distances, a count,
 * three further magnitudes and a comment. Every value sits beside a Specified flag, and callers
 * set both through the setters. Duplicate copies the full record, CastTo reduces it to no for
 * integer inputs, and ToString prints a label built from TypeName.
 */
using System;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Line_Load : GH_Goo<System.Object>, IRfemGoo
    {
        #region Public properties
        public int no { get; set; }
        public int load_case { get; set; }
        /// <summary>
        /// Duplicate shares this array reference with the copy, so the two instances see the same
        /// line numbers until one of them is given a new array.
        /// </summary>
        public int[] lines { get; set; }
        public Zennefen.WS.Rfem6.Model.line_load_load_type load_type { get; set; }
        public Zennefen.WS.Rfem6.Model.line_load_load_distribution load_distribution { get; set; }
        public string coordinate_system { get; set; }
        public Zennefen.WS.Rfem6.Model.line_load_load_direction load_direction { get; set; }
        public double magnitude { get; set; }
        /// <summary>
        /// Because this value is itself a bool, it and its flag are separate states: false with the
        /// flag true is an explicit false, while false with the flag false is only the default.
        /// </summary>
        public bool reference_to_list_of_lines { get; set; }
        public double distance_a_absolute { get; set; }
        public double distance_b_absolute { get; set; }
        public double distance_c_absolute { get; set; }
        /// <summary>
        /// An int that starts at 0, like no and load_case; a 0 here with count_nSpecified false is
        /// indistinguishable from a value that was never set, except by the flag.
        /// </summary>
        public int count_n { get; set; }
        public double magnitude_1 { get; set; }
        public double magnitude_2 { get; set; }
        public double magnitude_3 { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// All flags start false, and this class only copies them in Duplicate; nothing here
        /// derives a flag from whether its value was assigned.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool load_caseSpecified { get; set; }
        public bool linesSpecified { get; set; }
        public bool load_typeSpecified { get; set; }
        public bool load_distributionSpecified { get; set; }
        public bool coordinate_systemSpecified { get; set; }
        public bool load_directionSpecified { get; set; }
        public bool magnitudeSpecified { get; set; }
        public bool reference_to_list_of_linesSpecified { get; set; }
        public bool distance_a_absoluteSpecified { get; set; }
        public bool distance_b_absoluteSpecified { get; set; }
        public bool distance_c_absoluteSpecified { get; set; }
        public bool count_nSpecified { get; set; }
        public bool magnitude_1Specified { get; set; }
        public bool magnitude_2Specified { get; set; }
        public bool magnitude_3Specified { get; set; }
        public bool commentSpecified { get; set; }
        #endregion

        #region Public props
        public override string TypeName => "RFEM Line Load";

        public override string TypeDescription => "Generated RFEM Line Load";

        public override bool IsValid => true;

        public override string IsValidWhyNot => string.Empty;
        #endregion

        #region Constructors
        public Goo_Line_Load() { }
        #endregion

        #region Public methods
        public override IGH_Goo Duplicate()
        {
            // Each value is assigned next to its flag; only lines refers to shared data, because
            // strings are immutable and the remaining members are value types.
            return new Goo_Line_Load()
            {
                no = no,
                noSpecified = noSpecified,
                load_case = load_case,
                load_caseSpecified = load_caseSpecified,
                lines = lines,
                linesSpecified = linesSpecified,
                load_type = load_type,
                load_typeSpecified = load_typeSpecified,
                load_distribution = load_distribution,
                load_distributionSpecified = load_distributionSpecified,
                coordinate_system = coordinate_system,
                coordinate_systemSpecified = coordinate_systemSpecified,
                load_direction = load_direction,
                load_directionSpecified = load_directionSpecified,
                magnitude = magnitude,
                magnitudeSpecified = magnitudeSpecified,
                reference_to_list_of_lines = reference_to_list_of_lines,
                reference_to_list_of_linesSpecified = reference_to_list_of_linesSpecified,
                distance_a_absolute = distance_a_absolute,
                distance_a_absoluteSpecified = distance_a_absoluteSpecified,
                distance_b_absolute = distance_b_absolute,
                distance_b_absoluteSpecified = distance_b_absoluteSpecified,
                distance_c_absolute = distance_c_absolute,
                distance_c_absoluteSpecified = distance_c_absoluteSpecified,
                count_n = count_n,
                count_nSpecified = count_nSpecified,
                magnitude_1 = magnitude_1,
                magnitude_1Specified = magnitude_1Specified,
                magnitude_2 = magnitude_2,
                magnitude_2Specified = magnitude_2Specified,
                magnitude_3 = magnitude_3,
                magnitude_3Specified = magnitude_3Specified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        public override bool CastTo<Q>(ref Q target)
        {
            // Only int and GH_Integer targets succeed. Example: no = 21 gives target = 21 for int
            // and a new GH_Integer holding 21 for GH_Integer; a double or string target returns
            // false and target keeps its previous value.
            var type = typeof(Q);

            if (type == typeof(int) || type == typeof(GH_Integer))
            {
                System.Object internalValue = this.no;
                if (type == typeof(GH_Integer))
                {
                    internalValue = new GH_Integer(this.no);
                }

                // For int this unboxes the value boxed above, and for GH_Integer it casts the new
                // object back to its own type, so the cast cannot throw on either accepted path.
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
