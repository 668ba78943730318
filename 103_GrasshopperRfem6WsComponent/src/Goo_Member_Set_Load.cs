using System;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Nothing here relates the many magnitude and distance fields to the load type or
    /// distribution. The item stores whatever values a caller sets and passes them on unchanged.
    /// </summary>
    public class Goo_Member_Set_Load : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        public int load_case { get; set; }
        /// <summary>
        /// Duplicate gives the copy this same array, not a new one, so element edits show through
        /// both items.
        /// </summary>
        public int[] member_sets { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_load_load_type load_type { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_load_load_distribution load_distribution { get; set; }
        /// <summary>
        /// Kept as a string, while Goo_Nodal_Load stores its coordinate_system as an int, so the
        /// two properties cannot be assigned to each other without conversion.
        /// </summary>
        public string coordinate_system { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_load_load_direction load_direction { get; set; }
        public double magnitude { get; set; }
        public double distance_a_absolute { get; set; }
        public double distance_b_absolute { get; set; }
        public double distance_c_absolute { get; set; }
        public int count_n { get; set; }
        public double magnitude_1 { get; set; }
        public double magnitude_2 { get; set; }
        public double magnitude_3 { get; set; }
        public double magnitude_t_c { get; set; }
        public double magnitude_delta_t { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_load_form_finding_definition_type form_finding_definition_type { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_load_form_finding_geometry_definition form_finding_geometry_definition { get; set; }
        /// <summary>
        /// This flag is stored alongside both form_finding_magnitude_absolute and
        /// form_finding_magnitude_relative. The class does not choose between them, so both
        /// magnitudes are kept and copied whatever this flag holds.
        /// </summary>
        public bool form_finding_magnitude_is_defined_as_relative { get; set; }
        public double form_finding_magnitude_absolute { get; set; }
        public double form_finding_magnitude_relative { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_load_form_finding_internal_force form_finding_internal_force { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_load_form_finding_force_definition form_finding_force_definition { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// All Specified flags start false; this class never reads them and only stores them and
        /// copies them in Duplicate.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool load_caseSpecified { get; set; }
        public bool member_setsSpecified { get; set; }
        public bool load_typeSpecified { get; set; }
        public bool load_distributionSpecified { get; set; }
        public bool coordinate_systemSpecified { get; set; }
        public bool load_directionSpecified { get; set; }
        public bool magnitudeSpecified { get; set; }
        public bool distance_a_absoluteSpecified { get; set; }
        public bool distance_b_absoluteSpecified { get; set; }
        public bool distance_c_absoluteSpecified { get; set; }
        public bool count_nSpecified { get; set; }
        public bool magnitude_1Specified { get; set; }
        public bool magnitude_2Specified { get; set; }
        public bool magnitude_3Specified { get; set; }
        public bool magnitude_t_cSpecified { get; set; }
        public bool magnitude_delta_tSpecified { get; set; }
        public bool form_finding_definition_typeSpecified { get; set; }
        public bool form_finding_geometry_definitionSpecified { get; set; }
        public bool form_finding_magnitude_is_defined_as_relativeSpecified { get; set; }
        public bool form_finding_magnitude_absoluteSpecified { get; set; }
        public bool form_finding_magnitude_relativeSpecified { get; set; }
        public bool form_finding_internal_forceSpecified { get; set; }
        public bool form_finding_force_definitionSpecified { get; set; }
        public bool commentSpecified { get; set; }
        public override string TypeName
        {
            get
            {
                return "RFEM Member Set Load";
            }
        }
        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Member Set Load";
            }
        }
        /// <summary>
        /// Returns true whatever the values, for instance with a null member_sets and a zero
        /// magnitude; IsValidWhyNot accordingly returns an empty string.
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
        /// Copies field by field in one initializer covering all 25 values and their 25 flags.
        /// Numbers, bools, enums and strings become independent, while member_sets is shared. Any
        /// property added to the class must be listed here too, or copies silently lose it.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Member_Set_Load() { no = this.no, noSpecified = this.noSpecified, load_case = this.load_case, load_caseSpecified = this.load_caseSpecified, member_sets = this.member_sets, member_setsSpecified = this.member_setsSpecified, load_type = this.load_type, load_typeSpecified = this.load_typeSpecified, load_distribution = this.load_distribution, load_distributionSpecified = this.load_distributionSpecified, coordinate_system = this.coordinate_system, coordinate_systemSpecified = this.coordinate_systemSpecified, load_direction = this.load_direction, load_directionSpecified = this.load_directionSpecified, magnitude = this.magnitude, magnitudeSpecified = this.magnitudeSpecified, distance_a_absolute = this.distance_a_absolute, distance_a_absoluteSpecified = this.distance_a_absoluteSpecified, distance_b_absolute = this.distance_b_absolute, distance_b_absoluteSpecified = this.distance_b_absoluteSpecified, distance_c_absolute = this.distance_c_absolute, distance_c_absoluteSpecified = this.distance_c_absoluteSpecified, count_n = this.count_n, count_nSpecified = this.count_nSpecified, magnitude_1 = this.magnitude_1, magnitude_1Specified = this.magnitude_1Specified, magnitude_2 = this.magnitude_2, magnitude_2Specified = this.magnitude_2Specified, magnitude_3 = this.magnitude_3, magnitude_3Specified = this.magnitude_3Specified, magnitude_t_c = this.magnitude_t_c, magnitude_t_cSpecified = this.magnitude_t_cSpecified, magnitude_delta_t = this.magnitude_delta_t, magnitude_delta_tSpecified = this.magnitude_delta_tSpecified, form_finding_definition_type = this.form_finding_definition_type, form_finding_definition_typeSpecified = this.form_finding_definition_typeSpecified, form_finding_geometry_definition = this.form_finding_geometry_definition, form_finding_geometry_definitionSpecified = this.form_finding_geometry_definitionSpecified, form_finding_magnitude_is_defined_as_relative = this.form_finding_magnitude_is_defined_as_relative, form_finding_magnitude_is_defined_as_relativeSpecified = this.form_finding_magnitude_is_defined_as_relativeSpecified, form_finding_magnitude_absolute = this.form_finding_magnitude_absolute, form_finding_magnitude_absoluteSpecified = this.form_finding_magnitude_absoluteSpecified, form_finding_magnitude_relative = this.form_finding_magnitude_relative, form_finding_magnitude_relativeSpecified = this.form_finding_magnitude_relativeSpecified, form_finding_internal_force = this.form_finding_internal_force, form_finding_internal_forceSpecified = this.form_finding_internal_forceSpecified, form_finding_force_definition = this.form_finding_force_definition, form_finding_force_definitionSpecified = this.form_finding_force_definitionSpecified, comment = this.comment, commentSpecified = this.commentSpecified };
        }

        /// <summary>
        /// With no = 40, a request for int sets target to 40 and a request for GH_Integer sets it
        /// to a new GH_Integer(40), both returning true; a request for GH_Number returns false and
        /// does not assign target.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type type = typeof(Q);
                
            if (type == typeof(int)
                || type == typeof(GH_Integer))
            {
                // The value is boxed to object so the generic cast to Q compiles, because an int
                // cannot be cast straight to an unconstrained type parameter.
                var res = (object)this.no;
                if (type == typeof(GH_Integer))
                {
                    // Replaces the boxed int so the cast below produces the wrapper type that was
                    // asked for.
                    res = new GH_Integer(this.no);
                }
                target = (Q)res;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns constant text, so a panel cannot tell one member set load from another by it.
        /// </summary>
        public override string ToString()
        {
            return $"GH-RFEM-Goo RFEM Member Set Load";
        }
    }
}
