/*
 * Carries one imposed line deformation record through a Grasshopper definition as goo. It holds a
 * load case, an array of line numbers, start and end displacements in x, y and z, a start and an
 * end rotation and a comment, and each value has its own Specified flag. An instance starts empty
 * and callers fill it through the setters. Duplicate copies every value and flag into a new
 * instance, CastTo hands only the no value to integer targets, and ToString returns a fixed label.
 */
using System;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Imposed_Line_Deformation : GH_Goo<System.Object>, IRfemGoo
    {
        #region Public properties
        public int no { get; set; }
        public int load_case { get; set; }
        /// <summary>
        /// Duplicate copies this array reference, not its elements, so changing lines[0] on a copy
        /// also changes it on the source; a new instance holds null here until it is set.
        /// </summary>
        public int[] lines { get; set; }
        public double imposed_displacement_line_start_x { get; set; }
        public double imposed_displacement_line_start_y { get; set; }
        public double imposed_displacement_line_start_z { get; set; }
        public double imposed_rotation_line_start { get; set; }
        public double imposed_displacement_line_end_x { get; set; }
        public double imposed_displacement_line_end_y { get; set; }
        public double imposed_displacement_line_end_z { get; set; }
        public double imposed_rotation_line_end { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Each value above has one of these flags, and every flag starts false. Within this class
        /// the flags are only copied by Duplicate and never decide anything, so setting a value
        /// leaves its flag false unless the caller sets the flag too.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool load_caseSpecified { get; set; }
        public bool linesSpecified { get; set; }
        public bool imposed_displacement_line_start_xSpecified { get; set; }
        public bool imposed_displacement_line_start_ySpecified { get; set; }
        public bool imposed_displacement_line_start_zSpecified { get; set; }
        public bool imposed_rotation_line_startSpecified { get; set; }
        public bool imposed_displacement_line_end_xSpecified { get; set; }
        public bool imposed_displacement_line_end_ySpecified { get; set; }
        public bool imposed_displacement_line_end_zSpecified { get; set; }
        public bool imposed_rotation_line_endSpecified { get; set; }
        public bool commentSpecified { get; set; }
        #endregion

        #region Public props
        public override string TypeName => "RFEM Imposed Line Deformation";

        public override string TypeDescription => "Generated RFEM Imposed Line Deformation";

        /// <summary>
        /// Every instance reports valid, even a fresh one where no is 0 and lines is null, so
        /// IsValidWhyNot has no reason to return and gives an empty string.
        /// </summary>
        public override bool IsValid => true;

        public override string IsValidWhyNot => string.Empty;
        #endregion

        #region Constructors
        public Goo_Imposed_Line_Deformation() { }
        #endregion

        #region Public methods
        /// <summary>
        /// Builds the copy by assigning each member and pairs each value with its flag; the numbers
        /// are copied by value, but lines stays shared with the source.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Imposed_Line_Deformation()
            {
                no = no,
                noSpecified = noSpecified,
                load_case = load_case,
                load_caseSpecified = load_caseSpecified,
                lines = lines,
                linesSpecified = linesSpecified,
                imposed_displacement_line_start_x = imposed_displacement_line_start_x,
                imposed_displacement_line_start_xSpecified = imposed_displacement_line_start_xSpecified,
                imposed_displacement_line_start_y = imposed_displacement_line_start_y,
                imposed_displacement_line_start_ySpecified = imposed_displacement_line_start_ySpecified,
                imposed_displacement_line_start_z = imposed_displacement_line_start_z,
                imposed_displacement_line_start_zSpecified = imposed_displacement_line_start_zSpecified,
                imposed_rotation_line_start = imposed_rotation_line_start,
                imposed_rotation_line_startSpecified = imposed_rotation_line_startSpecified,
                imposed_displacement_line_end_x = imposed_displacement_line_end_x,
                imposed_displacement_line_end_xSpecified = imposed_displacement_line_end_xSpecified,
                imposed_displacement_line_end_y = imposed_displacement_line_end_y,
                imposed_displacement_line_end_ySpecified = imposed_displacement_line_end_ySpecified,
                imposed_displacement_line_end_z = imposed_displacement_line_end_z,
                imposed_displacement_line_end_zSpecified = imposed_displacement_line_end_zSpecified,
                imposed_rotation_line_end = imposed_rotation_line_end,
                imposed_rotation_line_endSpecified = imposed_rotation_line_endSpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        public override bool CastTo<Q>(ref Q target)
        {
            // Q is the requested target type. With no = 7, CastTo<int> sets target to 7 and
            // CastTo<GH_Integer> sets it to a new GH_Integer holding 7; any other Q, such as
            // double or string, returns false and leaves target untouched.
            var type = typeof(Q);

            if (type == typeof(int) || type == typeof(GH_Integer))
            {
                // The int is boxed as object because an unconstrained type parameter cannot be
                // cast directly from int; the single (Q) cast below then serves both target types.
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
            // Produces "GH-RFEM-Goo " followed by TypeName, so every instance prints the same text
            // whatever its no or other values.
            return $"GH-RFEM-Goo {this.TypeName}";
        }
        #endregion
    }
}
