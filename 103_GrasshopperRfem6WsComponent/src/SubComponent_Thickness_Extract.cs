using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Drawing;
using Grasshopper.Kernel.Parameters;
using Zennefen.WS.Rfem6.Application;
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Mirror of the Assemble sub-component: it splits a Goo_Thickness into one output per field,
    /// with output names kept identical to the Assemble input names.
    /// </summary>
    public class SubComponent_Thickness_Extract : SubComponent
    {
        public override string name()
        {
            return "Extract";
        }
        public override string display_name()
        {
            return "Extract";
        }
        /// <summary>
        /// Builds the single "Extract" evaluation unit; the unit is registered before its inputs
        /// and outputs are added.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // Evaluation Unit for Extract of Thickness (Output)

            // Name                     - Name of the Evaluation Unit
            // Display_Name             - Name of the EU "Activation Button"
            // Description              - Description text if you hover over the EU "Activation Button"
            // Icon                     - Path to the picture shown on the "Activation Button" (Recommended PNG with 24x24 pixels)

            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Thickness.", null);

            // Register unit into UnitMenu
            unitManager.RegisterUnit(unit);

            // Add Inputs and Outputs
            SetInput(unit);
            SetOutput(unit);

            // EU is now assigned to the Component, if toggled the Input and Output parameters will be drawn
        }

        public override void OnComponentLoaded()
        {
            // OnComponentLoaded can be use to modify the component after component is initialized to Canvas
        }
        /// <summary>
        /// The single input is generic, so the thickness object arrives untyped.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            // Register Grasshopper Params in "EvaluationUnit" object

            // Name         - Name of the Grasshopper input parameter                                   (START - UpperClass - Same as your unit.EvaluationUnit_Name)
            // NickName     - Abbreviated name of the input parameter on the component                  (MIDDLE - CoreClass - Icon)
            // Description  - Description of the input if hover over input plug on the GH component     (END - UpperClass - GHUnit / GH_SwitcherClass - AddPlugInput)
            // Access       - Parameter Access (item, list, tree)
            unit.RegisterInputParam(new Param_GenericObject(), "Thickness", "Thickness", "RFEM Thickness", GH_ParamAccess.item);
        }
        /// <summary>
        /// The output order mirrors the Assemble inputs, so each plug lines up with its counterpart
        /// on the Assemble unit.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            // Register Grasshopper Params in "EvaluationUnit" object

            // OutputParameter          - Grasshopper Parameter object
            // Name                     - Name of the Grasshopper output parameter (START - UpperClass - Same as your unit.EvaluationUnit_Name)
            // NickName                 - Abbreviated name of output parameter on the component (MIDDLE - CoreClass - Icon)
            // Description              - Description of the output if hover over output plug on the GH component (END - UpperClass - GHUnit)
            unit.RegisterOutputParam(new Param_Integer(), "Thickness No.", "No.", "Optional index number", GH_ParamAccess.item);
            // Declared as an integer; the enum value passed to SetData goes through Grasshopper's
            // conversion to an integer.
            unit.RegisterOutputParam(new Param_Integer(), "Thickness Type", "Type", "Type of thickness - currently supported types \"uniform\", \"variable...\" and \"layers\" (ValueList)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Material No.", "Material No.", "Material index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Thickness d", "d", "Thickness of the surface", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional Comment", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Thickness d1", "d1", "Optional input for variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Thickness d2", "d2", "Optional input for variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Thickness d3", "d3", "Optional input for variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Thickness d4", "d4", "Optional input for variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Node 1 No.", "No1 No.", "Optional node index number for variable thickness", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Node 2 No.", "No2 No.", "Optional node index number for variable thickness", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Node 3 No.", "No3 No.", "Optional node index number for variable thickness", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Node 4 No.", "No4 No.", "Optional node index number for variable thickness", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Direction ", "Direction", "Optional input for variable thickness via 2 nodes and direction (ValueList)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Thickness dc", "dc", "Optional input for circular variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Thickness dr", "dr", "Optional input for circular variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Stiffness Reduction", "Stiff-reduct.", "Optional setting for enabling stiffness reductions for layers (Boolean toggle)", GH_ParamAccess.item);
            // Registered with item access, yet PerformAutomaticRead writes the layer table with
            // SetDataList.
            unit.RegisterOutputParam(new Param_GenericObject(), "Layers Setup", "Layers", "Optional input for layers - connect layer setup component into this input", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "User-def. Stiffness", "User-Stiffness", "Optional input for layers and activated stiffness reduction - enable or disable option to modify the stiffness multipliers k33,k44,k55,k88 (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "k33", "k33", "Optional input for layers and activated stiffness reduction - Value for modification of k33 stiffness", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "k44", "k44", "Optional input for layers and activated stiffness reduction - Value for modification of k44 stiffness", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "k55", "k55", "Optional input for layers and activated stiffness reduction - Value for modification of k55 stiffness", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "k66", "k66", "Optional input for layers and activated stiffness reduction - Value for modification of k88 stiffness", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Design for failure", "Failure", "Optional input for layers and activated stiffness reduction - Option to activate design for failure of net section and glued contact surface (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Plank width bx", "bx", "Optional input for layers and activated stiffness reduction - Plank width bx [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Plank width by", "by", "Optional input for layers and activated stiffness reduction - Plank width by [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Plank width gap", "Gap", "Optional input for layers and activated stiffness reduction - Option to activate plank width including gap (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "ex", "ex", "Optional input for layers and activated stiffness reduction - Gap size ex [m]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "ey", "ey", "Optional input for layers and activated stiffness reduction - Gap size ey [m]", GH_ParamAccess.item);


        }

        /// <summary>
        /// Writes every field regardless of its xxxSpecified flag, so unspecified fields come out
        /// as their defaults rather than as empty outputs.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Thickness gooObject)
        {

            DA.SetData("Thickness No.", gooObject.no);
            DA.SetData("Thickness Type", gooObject.type);
            DA.SetData("Material No.", gooObject.material);
            DA.SetData("Thickness d", gooObject.uniform_thickness);
            DA.SetData("Comment", gooObject.comment);
            DA.SetData("Thickness d1", gooObject.thickness_1);
            DA.SetData("Thickness d2", gooObject.thickness_2);
            DA.SetData("Thickness d3", gooObject.thickness_3);
            DA.SetData("Thickness d4", gooObject.thickness_4);
            DA.SetData("Node 1 No.", gooObject.node_1);
            DA.SetData("Node 2 No.", gooObject.node_2);
            DA.SetData("Node 3 No.", gooObject.node_3);
            DA.SetData("Node 4 No.", gooObject.node_4);
            // The trailing space matches the registered output name "Direction ".
            DA.SetData("Direction ", gooObject.direction);
            DA.SetData("Thickness dc", gooObject.thickness_circle_center);
            DA.SetData("Thickness dr", gooObject.thickness_circle_line);
            DA.SetData("Stiffness Reduction", gooObject.stiffness_reduction_enabled);
            DA.SetDataList("Layers Setup", gooObject.layers_reference_table);
            DA.SetData("User-def. Stiffness", gooObject.stiffness_reduction_elements_editing_enabled);
            DA.SetData("k33", gooObject.K33);
            DA.SetData("k44", gooObject.K44);
            DA.SetData("k55", gooObject.K55);
            // The "k66" output carries K88, the same pairing used in Assemble.
            DA.SetData("k66", gooObject.K88);
            DA.SetData("Design for failure", gooObject.is_enabled_design_of_failure);
            DA.SetData("Plank width bx", gooObject.plank_width_bx);
            DA.SetData("Plank width by", gooObject.plank_width_by);
            DA.SetData("Plank width gap", gooObject.plank_width_including_gap_enabled);
            DA.SetData("ex", gooObject.plank_width_including_gap_ex);
            DA.SetData("ey", gooObject.plank_width_including_gap_ey);
        }

    }
}
