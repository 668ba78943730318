using System;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino;

namespace GrasshopperRfem6WsComponent
{
    public class Goo_Member_Set_Imperfection : GH_Goo<object>, IRfemGoo
    {
        public int no { get; set; }
        public int imperfection_case { get; set; }
        /// <summary>
        /// This array is shared by reference with any item made by Duplicate, so editing its
        /// elements in one affects the other; it may also be null, which nothing here checks.
        /// </summary>
        public int[] member_sets { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_imperfection_imperfection_type imperfection_type { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_imperfection_definition_type definition_type { get; set; }
        public string coordinate_system { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_imperfection_imperfection_direction imperfection_direction { get; set; }
        public double basic_value_relative { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_imperfection_section_design section_design { get; set; }
        public double height { get; set; }
        public int column_in_row { get; set; }
        public double basic_value_coefficient { get; set; }
        public int case_object { get; set; }
        public Zennefen.WS.Rfem6.Model.member_set_imperfection_standard_factor_enumeration standard_factor_enumeration { get; set; }
        public string comment { get; set; }
        /// <summary>
        /// Each flag defaults to false and is only stored and copied by this class; none is read to
        /// decide anything.
        /// </summary>
        public bool noSpecified { get; set; }
        public bool imperfection_caseSpecified { get; set; }
        public bool member_setsSpecified { get; set; }
        public bool imperfection_typeSpecified { get; set; }
        public bool definition_typeSpecified { get; set; }
        public bool coordinate_systemSpecified { get; set; }
        public bool imperfection_directionSpecified { get; set; }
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
                return "RFEM Member Set Imperfection";
            }
        }
        public override string TypeDescription
        {
            get
            {
                return "Generated RFEM Member Set Imperfection";
            }
        }
        /// <summary>
        /// Returns true without looking at any property, so no combination of values, including a
        /// null member_sets, makes the item invalid; IsValidWhyNot matches this by always returning
        /// an empty string.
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
        /// Copies every value and flag field by field into a new instance. Enums, doubles, ints and
        /// the string are copied outright, while member_sets stays a shared reference. Leaving a
        /// property out of this initializer would reset it to its default in the copy.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new Goo_Member_Set_Imperfection() { no = this.no, noSpecified = this.noSpecified, imperfection_case = this.imperfection_case, imperfection_caseSpecified = this.imperfection_caseSpecified, member_sets = this.member_sets, member_setsSpecified = this.member_setsSpecified, imperfection_type = this.imperfection_type, imperfection_typeSpecified = this.imperfection_typeSpecified, definition_type = this.definition_type, definition_typeSpecified = this.definition_typeSpecified, coordinate_system = this.coordinate_system, coordinate_systemSpecified = this.coordinate_systemSpecified, imperfection_direction = this.imperfection_direction, imperfection_directionSpecified = this.imperfection_directionSpecified, basic_value_relative = this.basic_value_relative, basic_value_relativeSpecified = this.basic_value_relativeSpecified, section_design = this.section_design, section_designSpecified = this.section_designSpecified, height = this.height, heightSpecified = this.heightSpecified, column_in_row = this.column_in_row, column_in_rowSpecified = this.column_in_rowSpecified, basic_value_coefficient = this.basic_value_coefficient, basic_value_coefficientSpecified = this.basic_value_coefficientSpecified, case_object = this.case_object, case_objectSpecified = this.case_objectSpecified, standard_factor_enumeration = this.standard_factor_enumeration, standard_factor_enumerationSpecified = this.standard_factor_enumerationSpecified, comment = this.comment, commentSpecified = this.commentSpecified };
        }

        /// <summary>
        /// With no = 3, asking for GH_Integer builds a new GH_Integer(3) and asking for int gives
        /// 3, each returning true; asking for double returns false and leaves target as it was.
        /// </summary>
        public override bool CastTo<Q>(ref Q target)
        {
            Type type = typeof(Q);
                
            if (type == typeof(int)
                || type == typeof(GH_Integer))
            {
                // The value is boxed first because an int cannot be cast directly to the type
                // parameter Q.
                var res = (object)this.no;
                if (type == typeof(GH_Integer))
                {
                    res = new GH_Integer(this.no);
                }
                target = (Q)res;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives the same text for every imperfection, whatever its values.
        /// </summary>
        public override string ToString()
        {
            return $"GH-RFEM-Goo RFEM Member Set Imperfection";
        }
    }
}
