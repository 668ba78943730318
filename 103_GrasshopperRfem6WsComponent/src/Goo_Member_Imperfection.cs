/*
 * Wraps one member imperfection as a Grasshopper goo. It holds the imperfection case number, the
 * list of member numbers it applies to, several type and direction settings of RFEM model types,
 * and numeric values. Every value has a ...Specified flag that is set apart from the value itself.
 * Duplicate copies each value and flag, but the members array is shared between the copies. CastTo
 * exposes only no.
 */
using Grasshopper.Kernel.Types;
using Zennefen.WS.Rfem6.Model;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Member_Imperfection : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        /// <summary>
        /// imperfection_case and case_object are plain ints, defaulting to 0. Nothing here checks
        /// that they match an existing case.
        /// </summary>
        public int imperfection_case { get; set; }
        /// <summary>
        /// The members array can be null or empty, and it is stored exactly as assigned. The goo
        /// holds the reference to that array, so changes the caller makes to it afterwards also
        /// appear here.
        /// </summary>
        public int[] members { get; set; }
        public member_imperfection_imperfection_type imperfection_type { get; set; }
        public member_imperfection_definition_type definition_type { get; set; }
        public string coordinate_system { get; set; }
        public member_imperfection_imperfection_direction imperfection_direction { get; set; }
        /// <summary>
        /// This bool is stored next to the members array, and nothing here checks that the two
        /// agree.
        /// </summary>
        public bool reference_to_list_of_members { get; set; }
        public double basic_value_relative { get; set; }
        public member_imperfection_section_design section_design { get; set; }
        public double height { get; set; }
        public int column_in_row { get; set; }
        public double basic_value_coefficient { get; set; }
        public int case_object { get; set; }
        public member_imperfection_standard_factor_enumeration standard_factor_enumeration { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Every flag starts false. For example, height = 3.5 with heightSpecified false keeps
        /// height marked as not given.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool imperfection_caseSpecified { get; set; }
        public bool membersSpecified { get; set; }
        public bool imperfection_typeSpecified { get; set; }
        public bool definition_typeSpecified { get; set; }
        public bool coordinate_systemSpecified { get; set; }
        public bool imperfection_directionSpecified { get; set; }
        public bool reference_to_list_of_membersSpecified { get; set; }
        public bool basic_value_relativeSpecified { get; set; }
        public bool section_designSpecified { get; set; }
        public bool heightSpecified { get; set; }
        public bool column_in_rowSpecified { get; set; }
        public bool basic_value_coefficientSpecified { get; set; }
        public bool case_objectSpecified { get; set; }
        public bool standard_factor_enumerationSpecified { get; set; }
        public bool commentSpecified { get; set; }

        public override string TypeName
        {
            get
            {
                return "RFEM Member Imperfection";
            }
        }

        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Member Imperfection";
            }
        }

        /// <summary>
        /// Every imperfection reports itself valid, including one with no members and no flags set.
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

        public override IGH_Goo Duplicate()
        {
            // Copies each value and its flag. members is copied as a reference to the same int
            // array, so changing an element on the duplicate also changes it in the original.
            return new Goo_Member_Imperfection {
                no = no,
                noSpecified = noSpecified,
                imperfection_case = imperfection_case,
                imperfection_caseSpecified = imperfection_caseSpecified,
                members = members,
                membersSpecified = membersSpecified,
                imperfection_type = imperfection_type,
                imperfection_typeSpecified = imperfection_typeSpecified,
                definition_type = definition_type,
                definition_typeSpecified = definition_typeSpecified,
                coordinate_system = coordinate_system,
                coordinate_systemSpecified = coordinate_systemSpecified,
                imperfection_direction = imperfection_direction,
                imperfection_directionSpecified = imperfection_directionSpecified,
                reference_to_list_of_members = reference_to_list_of_members,
                reference_to_list_of_membersSpecified = reference_to_list_of_membersSpecified,
                basic_value_relative = basic_value_relative,
                basic_value_relativeSpecified = basic_value_relativeSpecified,
                section_design = section_design,
                section_designSpecified = section_designSpecified,
                height = height,
                heightSpecified = heightSpecified,
                column_in_row = column_in_row,
                column_in_rowSpecified = column_in_rowSpecified,
                basic_value_coefficient = basic_value_coefficient,
                basic_value_coefficientSpecified = basic_value_coefficientSpecified,
                case_object = case_object,
                case_objectSpecified = case_objectSpecified,
                standard_factor_enumeration = standard_factor_enumeration,
                standard_factor_enumerationSpecified = standard_factor_enumerationSpecified,
                comment = comment,
                commentSpecified = commentSpecified
            };
        }

        /// <summary>
        /// Converts to the imperfection number only. With no = 2 and Q = int, target becomes 2 and
        /// the method returns true.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            // Any target type other than int or GH_Integer makes the method return false and
            // leaves target unchanged.
            if(typeof(Q) == typeof(int) || typeof(Q) == typeof(GH_Integer))
            {
                // Boxing no into object lets the generic cast (Q)val compile for either target
                // type.
                object val = no;
                if(typeof(Q) == typeof(GH_Integer))
                    val = new GH_Integer(no);
                
                target= (Q)val;
                return true;
            }
        return false; }

        /// <summary>
        /// The text is fixed, so the case, the members and the values do not appear when the goo is
        /// displayed.
        /// </summary>
        public override string ToString()
        {
            return "GH-RFEM-Goo" + " RFEM Member Imperfection";
        }
    }
}
