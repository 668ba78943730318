/*
 * Builds the "Assemble" sub-component of a Grasshopper component, which turns separate inputs into
 * an RFEM member set object. registerEvaluationUnits creates and registers one evaluation unit,
 * then SetInput adds eighteen optional inputs and SetOutput adds a single generic output.
 * PerformAutomaticRead reads each input by its registered name into a Goo_Member_Set. For every
 * field it first records whether a value arrived, in the matching Specified flag, and then assigns
 * the value itself. The input names are the shared key between registration and reading, and the
 * same names appear as outputs of the Extract sub-component.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Common;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_MemberSet_Assemble : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {
        public override string name()
        {
            return "Assemble";
        }

        public override string display_name()
        {
            return "Assemble";
        }

        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            // The unit takes its name and display name from name() and display_name(), so both
            // read "Assemble". It is registered with the manager before any parameters are
            // attached to it.
            var unit = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(name(), display_name(), "Assemble Member Set.");
            unitManager.RegisterUnit(unit);

            // Inputs are added before outputs. SetInput also relies on its own registration order
            // for the index-based settings at its end.
            SetInput(unit);
            SetOutput(unit);
        }

        /// <summary>
        /// Nothing happens on load; all setup of this sub-component is done in
        /// registerEvaluationUnits.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // Registration order fixes each input's index in unit.Inputs: Set No. is 0, Set Type
            // is 2, Design Properties is 6 and Timber ULS Cfg No. is 17. The index-based calls at
            // the end of this method depend on those positions.
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Set No.", "No.", "Optional index number");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_String(), "Set Name", "Name", "Optional user-defined name");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Set Type", "Type", "Type of Set of member. Either \"Continous members\" or \"Group of members\". (ValueList)");
            // Members No. is the only input registered with list access; every other input takes a
            // single item.
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Members No.", "Mem. No.", "Index number of the members", GH_ParamAccess.list);
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Support No.", "Support", "Optional index number of the member support");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_String(), "Comment", "Comment", "Optional comment");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Boolean(), "Design Properties", "Design", "Optional Toggle if set of member should be designed (Boolean Toggle)");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Steel Eff. Length No.", "S Eff. L. No.", "Optional index number of the effective length type for the Steel Design");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Steel Bound. Cond. No.", "S Bound. No.", "Optional index number of the boundary condition type for the Steel Design");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Steel ULS Cfg No.", "S ULS Cfg No.", "Optional index number of the ULS configuration for the Steel Design");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Aluminum Eff. Length No.", "A Eff. L. No.", "Optional index number of the effective length type for the Aluminum Design");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Aluminum ULS Cfg No.", "A ULS Cfg No.", "Optional index number of the ULS configuration for the Aluminum Design");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Stress-Strain Cfg No.", "Stress Cfg No.", "Optional index number of the stress strain analysis design add-on configuration");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Timber Eff. Length No.", "T Eff. L. No.", "Optional index number of the effective length type for the Timber Design");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Timber Service Class No.", "T Serv. Cl. No.", "Optional index number of the service class type for the Timber Design (acc. EN 1995)");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Timber Service Cond. No.", "T Serv. Co. No.", "Optional index number of the service condition type for the Timber Design (acc. CSA & NDS)");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Timber Moisture Class No.", "T Moist. Cl. No.", "Optional index number of the moisture class type for the Timber Design (acc. SIA)");
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Timber ULS Cfg No.", "T ULS Cfg No.", "Optional index number of the ULS configuration for the Timber Design");

            // Index 2 is Set Type, so it receives the values of member_set_set_type as its enum
            // choices. The choice still reaches PerformAutomaticRead as an integer, which is cast
            // there.
            unit.Inputs[2].EnumInput = UtilitiesHelper.GetEnumValues(typeof(member_set_set_type));

            // Every input is made optional, so the component can run with any subset connected. An
            // absent input then shows up as a false return from its GetData call.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
            // The arguments 6 and 17 equal the indices of Design Properties and Timber ULS Cfg
            // No., the first and last of the twelve design-related inputs, and "Design" is passed
            // alongside them. Inserting or reordering inputs above would change which parameters
            // those numbers point to.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "Design", 6, 17, true, true);
        }

        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // The single output carries the assembled member set as a generic object.
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_GenericObject(), "Member Set", "Member Set", "RFEM Member Set");
        }

        // GH to RFEM
        // Fill user-defined content of member_set object through rfemObject and make no changes to unspecified content of rfemObject
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Set gooObject)
        {
            // Each GetData call looks the input up by its registered name and returns whether a
            // value was obtained. When none was, the temporary keeps its initial default: 0, an
            // empty string or false.
            int noTemp = default(int);
            bool noIsSpecified = DA.GetData("Set No.", ref noTemp);

            string nameTemp = string.Empty;
            bool nameIsSpecified = DA.GetData("Set Name", ref nameTemp);

            int set_typeTemp = default(int);
            bool set_typeIsSpecified = DA.GetData("Set Type", ref set_typeTemp);

            List<int> membersTemp = new List<int>();
            // GetDataList fills membersTemp in place. With nothing connected it stays empty, so
            // members later becomes an empty array rather than null.
            bool membersIsSpecified = DA.GetDataList("Members No.", membersTemp);

            int supportTemp = default(int);
            bool supportIsSpecified = DA.GetData("Support No.", ref supportTemp);

            string commentTemp = string.Empty;
            bool commentIsSpecified = DA.GetData("Comment", ref commentTemp);

            bool design_properties_activatedTemp = default(bool);
            bool design_properties_activatedIsSpecified = DA.GetData("Design Properties", ref design_properties_activatedTemp);

            int steel_effective_lengthsTemp = default(int);
            bool steel_effective_lengthsIsSpecified = DA.GetData("Steel Eff. Length No.", ref steel_effective_lengthsTemp);

            int steel_boundary_conditionsTemp = default(int);
            bool steel_boundary_conditionsIsSpecified = DA.GetData("Steel Bound. Cond. No.", ref steel_boundary_conditionsTemp);

            int member_steel_design_uls_configurationTemp = default(int);
            bool member_steel_design_uls_configurationIsSpecified = DA.GetData("Steel ULS Cfg No.", ref member_steel_design_uls_configurationTemp);

            int aluminum_effective_lengthsTemp = default(int);
            bool aluminum_effective_lengthsIsSpecified = DA.GetData("Aluminum Eff. Length No.", ref aluminum_effective_lengthsTemp);

            int member_aluminum_design_uls_configurationTemp = default(int);
            bool member_aluminum_design_uls_configurationIsSpecified = DA.GetData("Aluminum ULS Cfg No.", ref member_aluminum_design_uls_configurationTemp);

            int stress_analysis_configurationTemp = default(int);
            bool stress_analysis_configurationIsSpecified = DA.GetData("Stress-Strain Cfg No.", ref stress_analysis_configurationTemp);

            int timber_effective_lengthsTemp = default(int);
            bool timber_effective_lengthsIsSpecified = DA.GetData("Timber Eff. Length No.", ref timber_effective_lengthsTemp);

            int service_class_timber_designTemp = default(int);
            bool service_class_timber_designIsSpecified = DA.GetData("Timber Service Class No.", ref service_class_timber_designTemp);

            int service_conditions_timber_designTemp = default(int);
            bool service_conditions_timber_designIsSpecified = DA.GetData("Timber Service Cond. No.", ref service_conditions_timber_designTemp);

            int moisture_class_timber_designTemp = default(int);
            bool moisture_class_timber_designIsSpecified = DA.GetData("Timber Moisture Class No.", ref moisture_class_timber_designTemp);

            int member_timber_design_uls_configurationTemp = default(int);
            bool member_timber_design_uls_configurationIsSpecified = DA.GetData("Timber ULS Cfg No.", ref member_timber_design_uls_configurationTemp);

            // Write to object
            gooObject.noSpecified = noIsSpecified;
            gooObject.nameSpecified = nameIsSpecified;
            gooObject.set_typeSpecified = set_typeIsSpecified;
            gooObject.membersSpecified = membersIsSpecified;
            gooObject.supportSpecified = supportIsSpecified;
            gooObject.commentSpecified = commentIsSpecified;
            gooObject.design_properties_activatedSpecified = design_properties_activatedIsSpecified;
            gooObject.steel_effective_lengthsSpecified = steel_effective_lengthsIsSpecified;
            gooObject.steel_boundary_conditionsSpecified = steel_boundary_conditionsIsSpecified;
            gooObject.member_steel_design_uls_configurationSpecified = member_steel_design_uls_configurationIsSpecified;
            gooObject.aluminum_effective_lengthsSpecified = aluminum_effective_lengthsIsSpecified;
            gooObject.member_aluminum_design_uls_configurationSpecified = member_aluminum_design_uls_configurationIsSpecified;
            gooObject.stress_analysis_configurationSpecified = stress_analysis_configurationIsSpecified;
            gooObject.timber_effective_lengthsSpecified = timber_effective_lengthsIsSpecified;
            gooObject.service_class_timber_designSpecified = service_class_timber_designIsSpecified;
            gooObject.service_conditions_timber_designSpecified = service_conditions_timber_designIsSpecified;
            gooObject.moisture_class_timber_designSpecified = moisture_class_timber_designIsSpecified;
            gooObject.member_timber_design_uls_configurationSpecified = member_timber_design_uls_configurationIsSpecified;

            // Every value field is assigned regardless of its flag, and an unsupplied input writes
            // its default. For example, no becomes 0 with noSpecified false, so only the Specified
            // flags distinguish a supplied 0 from a missing value.
            gooObject.no = noTemp;
            gooObject.name = nameTemp;
            // The integer is cast straight to member_set_set_type, so any integer passes through
            // unchanged. When Set Type is unsupplied, the value cast is 0.
            gooObject.set_type = (Zennefen.WS.Rfem6.Model.member_set_set_type)set_typeTemp;
            gooObject.members = membersTemp.ToArray();
            gooObject.support = supportTemp;
            gooObject.comment = commentTemp;
            gooObject.design_properties_activated = design_properties_activatedTemp;
            gooObject.steel_effective_lengths = steel_effective_lengthsTemp;
            gooObject.steel_boundary_conditions = steel_boundary_conditionsTemp;
            gooObject.member_steel_design_uls_configuration = member_steel_design_uls_configurationTemp;
            gooObject.aluminum_effective_lengths = aluminum_effective_lengthsTemp;
            gooObject.member_aluminum_design_uls_configuration = member_aluminum_design_uls_configurationTemp;
            gooObject.stress_analysis_configuration = stress_analysis_configurationTemp;
            gooObject.timber_effective_lengths = timber_effective_lengthsTemp;
            gooObject.service_class_timber_design = service_class_timber_designTemp;
            gooObject.service_conditions_timber_design = service_conditions_timber_designTemp;
            gooObject.moisture_class_timber_design = moisture_class_timber_designTemp;
            gooObject.member_timber_design_uls_configuration = member_timber_design_uls_configurationTemp;
        }
    }
}
