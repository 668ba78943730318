/*
 * Builds a member imperfection object from Grasshopper inputs. registerEvaluationUnits creates one
 * evaluation unit named "Assemble". SetInput then registers sixteen optional inputs and attaches
 * enum value lists to five of them by position, and SetOutput adds a single generic output.
 * PerformAutomaticRead fetches each input by its registered name and records in the matching
 * Specified flag whether data arrived. It then copies every value into the given
 * Goo_Member_Imperfection, using 0, false or empty when nothing arrived. Input names must match
 * exactly between SetInput and PerformAutomaticRead, and the enum list positions depend on
 * registration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using Grasshopper.Kernel.Parameters;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_MemberImperfection_Assemble : SubComponent
    {
        public override string name()
        {
            return "Assemble";
        }

        public override string display_name()
        {
            return "Assemble";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // The unit takes both its name and its display name from the two methods above, so
            // changing their return values renames the unit.
            EvaluationUnit unit = new EvaluationUnit(
                name: name(),
                display_name: display_name(),
                description: "Assemble Member Imperfection.");

            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        /// <summary>
        /// Nothing is set up at load time for this sub-component; all setup happens in
        /// registerEvaluationUnits.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            // Registration order fixes each input's position in unit.Inputs: 0 No., 1 Imp case, 2
            // Members, 3 Imp type, 4 Def type, 5 CS, 6 Direction, 7 List, 8 Sway, 9 Section, 10
            // Height, 11 Column, 12 kN,i, 13 LC No., 14 Alpha Type, 15 Comment. The EnumInput
            // lines below use these positions, while PerformAutomaticRead uses the first name
            // string, so both must change together.
            unit.RegisterInputParam(new Param_Integer(), "Member imperfection No.", "No.", "Index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Imperfection Case No.", "Imp case No.", "Imperfection case index number the member imperfection is assigned to", GH_ParamAccess.item);
            // Only this input uses list access, since an imperfection can be assigned to several
            // members; every other input is read as a single item.
            unit.RegisterInputParam(new Param_Integer(), "Members No.", "Mem No.", "Member index numbers the imperfection is assigned to", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Imperfection type", "Imp Type", "Imperfection type (Value List)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Definition type", "Def Type", "Defintion type (Value List)", GH_ParamAccess.item);
            // Taken as text so it can hold either "Local" or a number such as "1";
            // PerformAutomaticRead passes the string on unparsed.
            unit.RegisterInputParam(new Param_String(), "Coordinate system No.", "CS", "Coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Imperfection direction", "Direction", "Direction of the imperfection (Value List)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "List of member", "List", "Optional setting for applying imperfection on a list of members (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Sway/Precamber relative", "Sway/Precamber", "Basic value of relative sway and precamber", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Section design", "Section", "Input for precamber acc. EN 1993-1-1 and others (Value List)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Height", "Height", "Input for initial sway acc. EN 1993-1-1 and others [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Column in row", "Column", "Input for initial sway acc. EN 1993-1-1 and others (Number)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "kN,i", "kN,i", "Equivalent load coefficient for ANSI/AISC and others", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Axial force LC No.", "LC No.", "LC Number the axial forces are taken from - for ANSI/AISC and others", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Alpha Type", "a Type", "Input for initial sway acc. ANSI/AISC and others (Value List)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);


            // Positions 3, 4, 6, 9 and 14 are Imperfection type, Definition type, Imperfection
            // direction, Section design and Alpha Type. Inserting an input ahead of them would
            // attach a value list to the wrong input.
            unit.Inputs[3].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_imperfection_imperfection_type));
            unit.Inputs[4].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_imperfection_definition_type));
            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_imperfection_imperfection_direction));
            unit.Inputs[9].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_imperfection_section_design));
            unit.Inputs[14].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_imperfection_standard_factor_enumeration));


            // Because every input is optional, an unconnected input does not block the solve.
            // GetData simply reports false for it, and its field keeps the default.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true); //setar nullables

            // 9 and 15 coincide with the positions of Section design and Comment in the
            // registration order above. Keep them in step if inputs are added or moved.
            UtilitiesHelper.SetExtendableMenu(unit, 
                0, 
                "More", 
                9, 
                15, 
                true, 
                true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), 
                "Member Imperfection", 
                "Member Imperfection", 
                "RFEM Member Imperfection");
        }

        /// <summary>
        /// Works in two passes over the same sixteen inputs. The first pass reads each input into a
        /// defaulted local and stores the retrieval result in the matching Specified field. The
        /// second pass copies every local into gooObject. A missing input therefore still writes a
        /// value: an unconnected Height sets height = 0 and heightSpecified = false.
        /// </summary>
        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Imperfection gooObject)
        {

            // These defaults are what the object receives for inputs that deliver no data: 0 for
            // numbers and enum codes, false for the toggle, an empty string for text and an empty
            // member list.
            int setDefaultInt = 0;
            int standard_factor_enumeration_item = setDefaultInt;
            int case_object_item = setDefaultInt;
            int column_in_row_item = setDefaultInt;
            int section_design_item = setDefaultInt;
            int imperfection_direction_item = setDefaultInt;
            int definition_type_item = setDefaultInt;
            int imperfection_type_item = setDefaultInt;
            int imperfection_case_item = setDefaultInt;
            int no_item = setDefaultInt;

            double setDefaultDouble = 0;
            double basic_value_coefficient_item = setDefaultDouble;
            double height_item = setDefaultDouble;
            double basic_value_relative_item = setDefaultDouble;

            bool reference_to_list_of_members_item = false;
            string coordinate_system_item, comment_item;
            coordinate_system_item = comment_item = string.Empty;

            List<int> members_list_item = new List<int>();

            // Each name must equal the input's registered name. The returned bool says whether
            // data was retrieved and becomes the field's Specified flag, which is how a real 0 is
            // told apart from an absent input.
            gooObject.noSpecified = DA.GetData("Member imperfection No.", ref no_item);
            gooObject.imperfection_caseSpecified = DA.GetData("Imperfection Case No.", ref imperfection_case_item);
            // With no members connected the list stays empty, so members later becomes a
            // zero-length array rather than null.
            gooObject.membersSpecified = DA.GetDataList("Members No.", members_list_item);
            gooObject.imperfection_typeSpecified = DA.GetData("Imperfection type", ref imperfection_type_item);
            gooObject.definition_typeSpecified = DA.GetData("Definition type", ref definition_type_item);
            gooObject.coordinate_systemSpecified = DA.GetData("Coordinate system No.", ref coordinate_system_item);
            gooObject.imperfection_directionSpecified = DA.GetData("Imperfection direction", ref imperfection_direction_item);
            gooObject.reference_to_list_of_membersSpecified = DA.GetData("List of member", ref reference_to_list_of_members_item);
            gooObject.basic_value_relativeSpecified = DA.GetData("Sway/Precamber relative", ref basic_value_relative_item);
            gooObject.section_designSpecified = DA.GetData("Section design", ref section_design_item);
            gooObject.heightSpecified = DA.GetData("Height", ref height_item);
            gooObject.column_in_rowSpecified = DA.GetData("Column in row", ref column_in_row_item);
            gooObject.basic_value_coefficientSpecified = DA.GetData("kN,i", ref basic_value_coefficient_item);
            gooObject.case_objectSpecified = DA.GetData("Axial force LC No.", ref case_object_item);
            gooObject.standard_factor_enumerationSpecified = DA.GetData("Alpha Type", ref standard_factor_enumeration_item);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment_item);


            gooObject.no = no_item;
            gooObject.imperfection_case = imperfection_case_item;
            gooObject.members = members_list_item.ToArray();
            // C# allows any integer in this cast. An unconnected input therefore gives the enum
            // member whose underlying value is 0, while imperfection_typeSpecified stays false;
            // the same holds for the other enum fields below.
            gooObject.imperfection_type = (Zennefen.WS.Rfem6.Model.member_imperfection_imperfection_type)imperfection_type_item;
            gooObject.definition_type = (Zennefen.WS.Rfem6.Model.member_imperfection_definition_type)definition_type_item;
            gooObject.coordinate_system = coordinate_system_item;
            gooObject.imperfection_direction = (Zennefen.WS.Rfem6.Model.member_imperfection_imperfection_direction)imperfection_direction_item;
            gooObject.reference_to_list_of_members = reference_to_list_of_members_item;
            gooObject.basic_value_relative = basic_value_relative_item;
            gooObject.section_design = (Zennefen.WS.Rfem6.Model.member_imperfection_section_design)section_design_item;
            gooObject.height = height_item;
            gooObject.column_in_row = column_in_row_item;
            gooObject.basic_value_coefficient = basic_value_coefficient_item;
            gooObject.case_object = case_object_item;
            gooObject.standard_factor_enumeration = (Zennefen.WS.Rfem6.Model.member_imperfection_standard_factor_enumeration)standard_factor_enumeration_item;
            gooObject.comment = comment_item;


        }
    }
}
