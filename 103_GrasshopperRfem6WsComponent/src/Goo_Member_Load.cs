/*
 * Wraps one member load as a Grasshopper goo. It holds the load case number and the loaded member
 * numbers, the type, distribution and direction settings of RFEM model types, magnitudes and
 * distances, and form-finding settings. Every value has a ...Specified flag that changes only when
 * it is assigned directly. Duplicate copies each value and flag, but the members array is shared
 * between the copies. CastTo exposes only no.
 */
using Grasshopper.Kernel.Types;
using Zennefen.WS.Rfem6.Model;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// The inherited GH_Goo value is never assigned, so the load's data is reached only through
    /// these properties.
    /// </summary>
    public class Goo_Member_Load : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        public int load_case { get; set; }
        /// <summary>
        /// The members array can be null or empty and is kept exactly as assigned. Later changes
        /// the caller makes to the array also appear in this goo.
        /// </summary>
        public int[] members { get; set; }
        public member_load_load_type load_type { get; set; }
        public member_load_load_distribution load_distribution { get; set; }
        public string coordinate_system { get; set; }
        public member_load_load_direction load_direction { get; set; }
        /// <summary>
        /// magnitude and magnitude_1 through magnitude_3 are independent doubles. Nothing here ties
        /// the count of magnitudes in use to load_distribution.
        /// </summary>
        public double magnitude { get; set; }
        public bool reference_to_list_of_members { get; set; }
        /// <summary>
        /// The three distances and count_n are stored without range checks. A negative distance or
        /// a count_n of 0 is kept as given.
        /// </summary>
        public double distance_a_absolute { get; set; }
        public double distance_b_absolute { get; set; }
        public double distance_c_absolute { get; set; }
        public int count_n { get; set; }
        public double magnitude_1 { get; set; }
        public double magnitude_2 { get; set; }
        public double magnitude_3 { get; set; }
        public double magnitude_t_c { get; set; }
        public double magnitude_delta_t { get; set; }
        public member_load_form_finding_definition_type form_finding_definition_type { get; set; }
        public member_load_form_finding_geometry_definition form_finding_geometry_definition { get; set; }
        /// <summary>
        /// The relative and absolute form-finding magnitudes are both stored, whatever this bool
        /// says. Setting one does not clear the other.
        /// </summary>
        public bool form_finding_magnitude_is_defined_as_relative { get; set; }
        public double form_finding_magnitude_absolute { get; set; }
        public double form_finding_magnitude_relative { get; set; }
        public member_load_form_finding_internal_force form_finding_internal_force { get; set; }
        public member_load_form_finding_force_definition form_finding_force_definition { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Every flag starts false. Setting magnitude = 10 alone leaves magnitudeSpecified false,
        /// so that magnitude is still marked as not given.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool load_caseSpecified { get; set; }
        public bool membersSpecified { get; set; }
        public bool load_typeSpecified { get; set; }
        public bool load_distributionSpecified { get; set; }
        public bool coordinate_systemSpecified { get; set; }
        public bool load_directionSpecified { get; set; }
        public bool magnitudeSpecified { get; set; }
        public bool reference_to_list_of_membersSpecified { get; set; }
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
                return "RFEM Member Load";
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Member Load";
            }
        }

        /// <summary>
        /// Every load reports itself valid, even with no members or an unset load case, so
        /// Grasshopper never marks it invalid.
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
        /// Builds a new load by assigning each value and its flag in pairs. members is copied as a
        /// reference to the same array, so editing an element of the duplicate's members also edits
        /// the original's.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Member_Load {
                no = no,
                noSpecified = noSpecified,
                load_case = load_case,
                load_caseSpecified = load_caseSpecified,
                members = members,
                membersSpecified = membersSpecified,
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
                reference_to_list_of_members = reference_to_list_of_members,
                reference_to_list_of_membersSpecified = reference_to_list_of_membersSpecified,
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
                magnitude_t_c = magnitude_t_c,
                magnitude_t_cSpecified = magnitude_t_cSpecified,
                magnitude_delta_t = magnitude_delta_t,
                magnitude_delta_tSpecified = magnitude_delta_tSpecified,
                form_finding_definition_type = form_finding_definition_type,
                form_finding_definition_typeSpecified = form_finding_definition_typeSpecified,
                form_finding_geometry_definition = form_finding_geometry_definition,
                form_finding_geometry_definitionSpecified = form_finding_geometry_definitionSpecified,
                form_finding_magnitude_is_defined_as_relative = form_finding_magnitude_is_defined_as_relative,
                form_finding_magnitude_is_defined_as_relativeSpecified = form_finding_magnitude_is_defined_as_relativeSpecified,
                form_finding_magnitude_absolute = form_finding_magnitude_absolute,
                form_finding_magnitude_absoluteSpecified = form_finding_magnitude_absoluteSpecified,
                form_finding_magnitude_relative = form_finding_magnitude_relative,
                form_finding_magnitude_relativeSpecified = form_finding_magnitude_relativeSpecified,
                form_finding_internal_force = form_finding_internal_force,
                form_finding_internal_forceSpecified = form_finding_internal_forceSpecified,
                form_finding_force_definition = form_finding_force_definition,
                form_finding_force_definitionSpecified = form_finding_force_definitionSpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        /// <summary>
        /// Converts the load to its number only. With no = 15 and Q = GH_Integer, target becomes a
        /// GH_Integer holding 15 and the method returns true.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            // For any Q other than int or GH_Integer, the method returns false and leaves target
            // unchanged.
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
        /// The text is fixed, so neither the load case nor the magnitude appears when the goo is
        /// displayed.
        /// </summary>
        public override string ToString()
        {
            return "GH-RFEM-Goo" + " RFEM Member Load";
        }
    }
}
