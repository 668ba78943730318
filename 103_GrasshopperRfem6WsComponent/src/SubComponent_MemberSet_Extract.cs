/*
 * Builds the "Extract" sub-component, the inverse of Assemble: it takes one RFEM member set object
 * and exposes each of its fields as a separate output. registerEvaluationUnits creates and
 * registers an evaluation unit named "Extract", then SetInput adds the single generic input and
 * SetOutput adds the eighteen outputs. PerformAutomaticRead copies the fields of a Goo_Member_Set
 * onto those outputs, addressing each by the name it was registered under.
 */
using System;
using Grasshopper.Kernel;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Common;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Overrides the same SubComponent members as the Assemble class; only the direction of the
    /// data differs.
    /// </summary>
    public class SubComponent_MemberSet_Extract : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {
        public override string name()
        {
            return "Extract";
        }

        public override string display_name()
        {
            return "Extract";
        }

        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            // The name and display name come from name() and display_name(). The unit is
            // registered with the manager before its parameters are added.
            var unit = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(name(), display_name(), "Extract Member Set.");
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // A generic object input, the same parameter type as Assemble's output, so an
            // assembled member set can be wired straight in.
            unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_GenericObject(), "Member Set", "Member Set", "RFEM Member Set");
        }

        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // Outputs use the same names, nicknames and order as Assemble's inputs, which lets a
            // member set be taken apart and reassembled field by field. PerformAutomaticRead
            // writes to these outputs by name, so renaming one here requires the matching change
            // there.
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Set No.", "No.", "Optional index number");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_String(), "Set Name", "Name", "Optional user-defined name");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Set Type", "Type", "Type of Set of member. Either \"Continous members\" or \"Group of members\". (ValueList)");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Members No.", "Mem. No.", "Index number of the members");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Support No.", "Support", "Optional index number of the member support");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_String(), "Comment", "Comment", "Optional comment");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Boolean(), "Design Properties", "Design", "Optional Toggle if set of member should be designed (Boolean Toggle)");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Steel Eff. Length No.", "S Eff. L. No.", "Optional index number of the effective length type for the Steel Design");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Steel Bound. Cond. No.", "S Bound. No.", "Optional index number of the boundary condition type for the Steel Design");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Steel ULS Cfg No.", "S ULS Cfg No.", "Optional index number of the ULS configuration for the Steel Design");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Aluminum Eff. Length No.", "A Eff. L. No.", "Optional index number of the effective length type for the Aluminum Design");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Aluminum ULS Cfg No.", "A ULS Cfg No.", "Optional index number of the ULS configuration for the Aluminum Design");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Stress-Strain Cfg No.", "Stress Cfg No.", "Optional index number of the stress strain analysis design add-on configuration");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Timber Eff. Length No.", "T Eff. L. No.", "Optional index number of the effective length type for the Timber Design");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Timber Service Class No.", "T Serv. Cl. No.", "Optional index number of the service class type for the Timber Design (acc. EN 1995)");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Timber Service Cond. No.", "T Serv. Co. No.", "Optional index number of the service condition type for the Timber Design (acc. CSA & NDS)");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Timber Moisture Class No.", "T Moist. Cl. No.", "Optional index number of the moisture class type for the Timber Design (acc. SIA)");
            unit.RegisterOutputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "Timber ULS Cfg No.", "T ULS Cfg No.", "Optional index number of the ULS configuration for the Timber Design");
        }

        // RFEM to GH
        // Fill output parameters of unit through rfemObject
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Set gooObject)
        {

            // Values are written without regard to the Specified flags. A field that was never
            // supplied still appears with its stored value, such as 0 for no or false for Design
            // Properties.
            DA.SetData("Set No.", gooObject.no);
            DA.SetData("Set Name", gooObject.name);
            // set_type goes out as the member_set_set_type enum value, while the output parameter
            // is registered as an integer.
            DA.SetData("Set Type", gooObject.set_type);
            // members is an array and is sent as a list, giving one output item per member number.
            // An empty array gives no items.
            DA.SetDataList("Members No.", gooObject.members);
            DA.SetData("Support No.", gooObject.support);
            DA.SetData("Comment", gooObject.comment);
            DA.SetData("Design Properties", gooObject.design_properties_activated);
            DA.SetData("Steel Eff. Length No.", gooObject.steel_effective_lengths);
            DA.SetData("Steel Bound. Cond. No.", gooObject.steel_boundary_conditions);
            DA.SetData("Steel ULS Cfg No.", gooObject.member_steel_design_uls_configuration);
            DA.SetData("Aluminum Eff. Length No.", gooObject.aluminum_effective_lengths);
            DA.SetData("Aluminum ULS Cfg No.", gooObject.member_aluminum_design_uls_configuration);
            DA.SetData("Stress-Strain Cfg No.", gooObject.stress_analysis_configuration);
            DA.SetData("Timber Eff. Length No.", gooObject.timber_effective_lengths);
            DA.SetData("Timber Service Class No.", gooObject.service_class_timber_design);
            DA.SetData("Timber Service Cond. No.", gooObject.service_conditions_timber_design);
            DA.SetData("Timber Moisture Class No.", gooObject.moisture_class_timber_design);
            DA.SetData("Timber ULS Cfg No.", gooObject.member_timber_design_uls_configuration);
        }
    }
}
