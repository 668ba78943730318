/*
 * Builds a member load object from Grasshopper inputs in the same way as the member imperfection
 * assembler. registerEvaluationUnits creates one unit named "Assemble". It fills that unit through
 * SetInput, which registers twenty-six optional inputs and attaches seven enum value lists by
 * position, and through SetOutput, which adds one generic output. PerformAutomaticRead reads every
 * input by its registered name into a defaulted local and stores each retrieval result in the
 * matching Specified flag. It then copies all locals into the Goo_Member_Load. Name strings and
 * enum positions must be kept in step with the registration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using Grasshopper.Kernel.Parameters;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_MemberLoad_Assemble : SubComponent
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
            // Both the unit's name and its display name come from the methods above, so this unit
            // is registered as "Assemble".
            EvaluationUnit unit = new EvaluationUnit(
                name: name(),
                display_name: display_name(),
                description: "Assemble Member Load.");

            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        /// <summary>
        /// No load-time work is done for this sub-component; setup happens in
        /// registerEvaluationUnits.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            // Registration order fixes positions in unit.Inputs: 0 No., 1 LC, 2 Members, 3 Load
            // type, 4 Distribution, 5 CS, 6 Direction, 7 p, 8 List, 9–11 distances A–C, 12 n,
            // 13–15 p1–p3, 16 Tc, 17 delta-T, 18 Def type, 19 Geo def, 20 rel/abs switch, 21
            // absolute and 22 relative magnitude, 23 Int force, 24 Force def, 25 Comment.
            unit.RegisterInputParam(new Param_Integer(), "Member Load No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to", GH_ParamAccess.item);
            // The only list input; all members given here share one load object and one members
            // array.
            unit.RegisterInputParam(new Param_Integer(), "Members No.", "Mem No.", "Member index number the load is assigned to", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Load type", "L-Type", "Load type of the member load (Value List)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Load distribution", "L-Dis", "Load distribution of the member load (Value List)", GH_ParamAccess.item);
            // Kept as a string so "Local" and numbered systems such as "1" both fit; it is stored
            // on the object without parsing.
            unit.RegisterInputParam(new Param_String(), "Coordinate system", "CS", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Load direction", "L-Dir", "Load direction of the member load (Value List)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p", "p", "Load magnitude [N/m or Nm/m or bar]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "List of member", "List", "Optional setting for applying the load on a list of members (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Load distance A", "A", "Absolut load distance required for multiple load distribution types [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Load distance B", "B", "Absolut load distance required for multiple load distribution types [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Load distance C", "C", "Absolut load distance required for multiple load distribution types [m]", GH_ParamAccess.item);
            // Read as an integer into count_n; it is stored whatever load distribution is chosen.
            unit.RegisterInputParam(new Param_Integer(), "Number of loads n", "n", "Number of loads related to load distribution \"Concentrated - n x\"", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p1", "p1", "Load magnitude required for multiple load distribution types [N/m or Nm/m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p2", "p2", "Load magnitude required for multiple load distribution types [N/m or Nm/m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p3", "p3", "Load magnitude required for multiple load distribution types [N/m or Nm/m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Load magnitude Tc", "Tc", "Load magnitude for uniform heating related to load type \"Temperature Change\" [°C]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Load magnitude delta-T", "delta-T", "Load magnitude for linear heating over the section width related to load type \"Temperature Change\" [°C]", GH_ParamAccess.item);
            // Inputs 18 to 24 feed the form_finding_* fields. They are read and stored like any
            // other input, whatever load type is selected.
            unit.RegisterInputParam(new Param_Integer(), "Definition type", "Def type", "Definition type for Form Finding load type (ValueList)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Geometry definition", "Geo def", "Geometry definition for geometric definition type (ValueList)", GH_ParamAccess.item);
            // The toggle only sets form_finding_magnitude_is_defined_as_relative. The absolute and
            // relative magnitudes that follow are both read and stored regardless of its state.
            unit.RegisterInputParam(new Param_Boolean(), "Switch rel/abs", "%", "Switch for relative or absolute input (Boolean toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Absolute magnitude", "Lc / S", "Absolute magnitude input [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Relative magnitude", "Lc,rel/Srel", "Relative magnitude input [%]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Internal force definition", "Int force", "Internal force definition for geometric definition type (ValueList)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Force definition", "Force def", "Force definition for force definition type (ValueList)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);


            // Positions 3, 4, 6, 18, 19, 23 and 24 are Load type, Load distribution, Load
            // direction, Definition type, Geometry definition, Internal force definition and Force
            // definition. Adding an input ahead of any of them would attach a value list to the
            // wrong input.
            unit.Inputs[3].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_load_load_type));
            unit.Inputs[4].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_load_load_distribution));
            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_load_load_direction));
            unit.Inputs[18].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_load_form_finding_definition_type));
            unit.Inputs[19].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_load_form_finding_geometry_definition));
            unit.Inputs[23].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_load_form_finding_internal_force));
            unit.Inputs[24].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.member_load_form_finding_force_definition));
            // Making all inputs optional lets the component solve with any subset connected.
            // Inputs left open make GetData report false, and their fields keep the defaults.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true); //setar nullables
            // 9 and 25 coincide with the positions of Load distance A and Comment in the
            // registration order. Keep them aligned when inputs are inserted or removed.
            UtilitiesHelper.SetExtendableMenu(unit, 
                0, 
                "More", 
                9, 
                25, 
                true, 
                true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), 
                "Member Load", 
                "Member Load", 
                "RFEM Member Load");
        }

        /// <summary>
        /// First reads all twenty-six inputs into locals, storing each GetData result in the
        /// field's Specified flag. Then it assigns every local to gooObject. Absent inputs still
        /// overwrite their field with the default. For example, with only p = 5000 and LC No. = 1
        /// connected, magnitude = 5000 and load_case = 1 are marked specified, while
        /// distance_a_absolute = 0 carries distance_a_absoluteSpecified = false.
        /// </summary>
        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Load gooObject)
        {

            // Defaults written for inputs that deliver nothing: 0 for integers, enum codes and
            // numbers, false for both toggles, an empty string for text and an empty member list.
            int setDefaultInt = 0;
            int form_finding_internal_force_item = setDefaultInt;
            int form_finding_force_definition_item = setDefaultInt;
            int count_n_item = setDefaultInt;
            int form_finding_geometry_definition_item = setDefaultInt;
            int form_finding_definition_type_item = setDefaultInt;
            int load_direction_item = setDefaultInt;
            int load_distribution_item = setDefaultInt;
            int load_type_item = setDefaultInt;
            int load_case_item = setDefaultInt;
            int no_item = setDefaultInt;


            double setDefaultDouble = 0;
            double form_finding_magnitude_relative_item = setDefaultDouble;
            double form_finding_magnitude_absolute_item = setDefaultDouble;
            double magnitude_delta_t_item = setDefaultDouble;
            double magnitude_t_c_item = setDefaultDouble;
            double magnitude_3_item = setDefaultDouble;
            double magnitude_2_item = setDefaultDouble;
            double magnitude_1_item = setDefaultDouble;
            double distance_c_absolute_item = setDefaultDouble;
            double distance_b_absolute_item = setDefaultDouble;
            double distance_a_absolute_item = setDefaultDouble;
            double magnitude_item = setDefaultDouble;


            bool form_finding_magnitude_is_defined_as_relative_item = false;
            bool reference_to_list_of_members_item = false;
            string coordinate_system_item, comment_item;
            coordinate_system_item = comment_item = string.Empty;

            List<int> members_list_item = new List<int>();

            // Each string must equal the registered input name exactly. The bool result becomes
            // the Specified flag, so it records whether a value was connected, not whether it is
            // nonzero.
            gooObject.noSpecified = DA.GetData("Member Load No.", ref no_item);
            gooObject.load_caseSpecified = DA.GetData("Load Case No.", ref load_case_item);
            // An unconnected member input leaves the list empty, giving a zero-length members
            // array later rather than null.
            gooObject.membersSpecified = DA.GetDataList("Members No.", members_list_item);
            gooObject.load_typeSpecified = DA.GetData("Load type", ref load_type_item);
            gooObject.load_distributionSpecified = DA.GetData("Load distribution", ref load_distribution_item);
            gooObject.coordinate_systemSpecified = DA.GetData("Coordinate system", ref coordinate_system_item);
            gooObject.load_directionSpecified = DA.GetData("Load direction", ref load_direction_item);
            gooObject.magnitudeSpecified = DA.GetData("Load magnitude p", ref magnitude_item);
            gooObject.reference_to_list_of_membersSpecified = DA.GetData("List of member", ref reference_to_list_of_members_item);
            gooObject.distance_a_absoluteSpecified = DA.GetData("Load distance A", ref distance_a_absolute_item);
            gooObject.distance_b_absoluteSpecified = DA.GetData("Load distance B", ref distance_b_absolute_item);
            gooObject.distance_c_absoluteSpecified = DA.GetData("Load distance C", ref distance_c_absolute_item);
            gooObject.count_nSpecified = DA.GetData("Number of loads n", ref count_n_item);
            gooObject.magnitude_1Specified = DA.GetData("Load magnitude p1", ref magnitude_1_item);
            gooObject.magnitude_2Specified = DA.GetData("Load magnitude p2", ref magnitude_2_item);
            gooObject.magnitude_3Specified = DA.GetData("Load magnitude p3", ref magnitude_3_item);
            gooObject.magnitude_t_cSpecified = DA.GetData("Load magnitude Tc", ref magnitude_t_c_item);
            gooObject.magnitude_delta_tSpecified = DA.GetData("Load magnitude delta-T", ref magnitude_delta_t_item);
            // This name is unique within the unit, so it reaches the form finding Definition type
            // input even though the imperfection assembler uses the same label.
            gooObject.form_finding_definition_typeSpecified = DA.GetData("Definition type", ref form_finding_definition_type_item);
            gooObject.form_finding_geometry_definitionSpecified = DA.GetData("Geometry definition", ref form_finding_geometry_definition_item);
            // Read into its own flag pair, so a toggle set to false is still marked specified,
            // unlike an unconnected toggle.
            gooObject.form_finding_magnitude_is_defined_as_relativeSpecified = DA.GetData("Switch rel/abs", ref form_finding_magnitude_is_defined_as_relative_item);
            gooObject.form_finding_magnitude_absoluteSpecified = DA.GetData("Absolute magnitude", ref form_finding_magnitude_absolute_item);
            gooObject.form_finding_magnitude_relativeSpecified = DA.GetData("Relative magnitude", ref form_finding_magnitude_relative_item);
            gooObject.form_finding_internal_forceSpecified = DA.GetData("Internal force definition", ref form_finding_internal_force_item);
            gooObject.form_finding_force_definitionSpecified = DA.GetData("Force definition", ref form_finding_force_definition_item);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment_item);


            gooObject.no = no_item;
            gooObject.load_case = load_case_item;
            // ToArray gives the object its own array, so later changes to members_list_item do not
            // reach gooObject.members.
            gooObject.members = members_list_item.ToArray();
            // C# accepts any integer in this cast. An unconnected input therefore yields the enum
            // member with underlying value 0 while load_typeSpecified stays false; the same
            // applies to every enum cast below.
            gooObject.load_type = (Zennefen.WS.Rfem6.Model.member_load_load_type)load_type_item;
            gooObject.load_distribution = (Zennefen.WS.Rfem6.Model.member_load_load_distribution)load_distribution_item;
            gooObject.coordinate_system = coordinate_system_item;
            gooObject.load_direction = (Zennefen.WS.Rfem6.Model.member_load_load_direction)load_direction_item;
            gooObject.magnitude = magnitude_item;
            gooObject.reference_to_list_of_members = reference_to_list_of_members_item;
            gooObject.distance_a_absolute = distance_a_absolute_item;
            gooObject.distance_b_absolute = distance_b_absolute_item;
            gooObject.distance_c_absolute = distance_c_absolute_item;
            gooObject.count_n = count_n_item;
            gooObject.magnitude_1 = magnitude_1_item;
            gooObject.magnitude_2 = magnitude_2_item;
            gooObject.magnitude_3 = magnitude_3_item;
            gooObject.magnitude_t_c = magnitude_t_c_item;
            gooObject.magnitude_delta_t = magnitude_delta_t_item;
            gooObject.form_finding_definition_type = (Zennefen.WS.Rfem6.Model.member_load_form_finding_definition_type)form_finding_definition_type_item;
            gooObject.form_finding_geometry_definition = (Zennefen.WS.Rfem6.Model.member_load_form_finding_geometry_definition)form_finding_geometry_definition_item;
            gooObject.form_finding_magnitude_is_defined_as_relative = form_finding_magnitude_is_defined_as_relative_item;
            gooObject.form_finding_magnitude_absolute = form_finding_magnitude_absolute_item;
            gooObject.form_finding_magnitude_relative = form_finding_magnitude_relative_item;
            gooObject.form_finding_internal_force = (Zennefen.WS.Rfem6.Model.member_load_form_finding_internal_force)form_finding_internal_force_item;
            gooObject.form_finding_force_definition = (Zennefen.WS.Rfem6.Model.member_load_form_finding_force_definition)form_finding_force_definition_item;
            gooObject.comment = comment_item;


        }
    }
}
