using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Data;



namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Sub-component that gathers the thickness inputs into one Goo_Thickness, recording for each
    /// field whether the input actually supplied a value.
    /// </summary>
    public class SubComponent_Thickness_Assemble : SubComponent
    {
        public override string name()
        {
            return "Assemble";
        }
        public override string display_name()
        {
            return "Assemble";
        }
        /// <summary>
        /// Builds the single "Assemble" evaluation unit; the unit is registered before its inputs
        /// and outputs are added to it.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // Evaluation Unit for Assemble of Thickness (Input)

            // Name                     - Name of the Evaluation Unit
            // Display_Name             - Name of the EU "Activation Button"
            // Description              - Description text if you hover over the EU "Activation Button"
            // Icon                     - Path to the picture shown on the "Activation Button" (Recommended PNG with 24x24 pixels)

            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Thickness.", null);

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
        /// The order of registration fixes the input indices used below: Type is index 1, Direction
        /// is index 13, the variable group spans 5 to 15 and the layers group spans 16 to 28.
        /// Inserting or removing an input shifts all of these.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            // Register Grasshopper Params in "EvaluationUnit" object

            // Name         - Name of the Grasshopper input parameter                                   (START - UpperClass - Same as your unit.EvaluationUnit_Name)
            // NickName     - Abbreviated name of the input parameter on the component                  (MIDDLE - CoreClass - Icon)
            // Description  - Description of the input if hover over input plug on the GH component     (END - UpperClass - GHUnit / GH_SwitcherClass - AddPlugInput)
            // Access       - Parameter Access (item, list, tree)


            unit.RegisterInputParam(new Param_Integer(), "Thickness No.", "No.", "Optional index number", GH_ParamAccess.item);
            // Although the value list comes from an enum, the parameter is an integer, and
            // PerformAutomaticRead casts it back to thickness_type.
            unit.RegisterInputParam(new Param_Integer(), "Thickness Type", "Type", "Type of thickness - currently supported types \"uniform\", \"variable...\" and \"layers\" (ValueList)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Material No.", "Material No.", "Material index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Thickness d", "d", "Thickness of the surface", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional Comment", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Thickness d1", "d1", "Optional input for variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Thickness d2", "d2", "Optional input for variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Thickness d3", "d3", "Optional input for variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Thickness d4", "d4", "Optional input for variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Node 1 No.", "No1 No.", "Optional node index number for variable thickness", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Node 2 No.", "No2 No.", "Optional node index number for variable thickness", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Node 3 No.", "No3 No.", "Optional node index number for variable thickness", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Node 4 No.", "No4 No.", "Optional node index number for variable thickness", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Direction ", "Direction", "Optional input for variable thickness via 2 nodes and direction (ValueList)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Thickness dc", "dc", "Optional input for circular variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Thickness dr", "dr", "Optional input for circular variable thickness [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Stiffness Reduction", "Stiff-reduct.", "Optional setting for enabling stiffness reductions for layers (Boolean toggle)", GH_ParamAccess.item);
            // This is the only list-access input; every other input takes a single item.
            unit.RegisterInputParam(new Param_GenericObject(), "Layers Setup", "Layers", "Optional input for layers - connect layer setup component into this input", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Boolean(), "User-def. Stiffness", "User-Stiffness", "Optional input for layers and activated stiffness reduction - enable or disable option to modify the stiffness multipliers k33,k44,k55,k88 (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "k33", "k33", "Optional input for layers and activated stiffness reduction - Value for modification of k33 stiffness", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "k44", "k44", "Optional input for layers and activated stiffness reduction - Value for modification of k44 stiffness", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "k55", "k55", "Optional input for layers and activated stiffness reduction - Value for modification of k55 stiffness", GH_ParamAccess.item);
            // The plug is named "k66", but PerformAutomaticRead stores its value in K88.
            unit.RegisterInputParam(new Param_Number(), "k66", "k66", "Optional input for layers and activated stiffness reduction - Value for modification of k88 stiffness", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Design for failure", "Failure", "Optional input for layers and activated stiffness reduction - Option to activate design for failure of net section and glued contact surface (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Plank width bx", "bx", "Optional input for layers and activated stiffness reduction - Plank width bx [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Plank width by", "by", "Optional input for layers and activated stiffness reduction - Plank width by [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Plank width gap", "Gap", "Optional input for layers and activated stiffness reduction - Option to activate plank width including gap (Boolean Toggle)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "ex", "ex", "Optional input for layers and activated stiffness reduction - Gap size ex [m]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "ey", "ey", "Optional input for layers and activated stiffness reduction - Gap size ey [m]", GH_ParamAccess.item);
            // Index 1 is "Thickness Type" and index 13 is "Direction ". These indices must follow
            // the registration order above.
            unit.Inputs[1].EnumInput = UtilitiesHelper.GetEnumValues(typeof(thickness_type));
            unit.Inputs[13].EnumInput = UtilitiesHelper.GetEnumValues(typeof(thickness_direction));
            // Make all input parameters optional.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            // You can register up to two extendable menus
            // EU_Name             - use common SubComponent definition.
            // nameID              - index of extendable menu (max 2)
            // TabName             - the name of the tab in extendable menu
            // from_index          - the index of the first input parameter that should be in this extendable menu
            // to_index            - the index of the last input parameter that should be in this extendable menu
            // show_on_activated   - (optional) boolean value, sets the visibility of the extendable menu on load
            // add_to_viewport     - (optional) boolean value, sets the visibility of every plug on the GH viewport

            // Register Inputs into specific categories
            UtilitiesHelper.SetExtendableMenu(unit, 0, "Variable", 5, 15, true, true);
            // Indices 5 to 15 run from "Thickness d1" to "Thickness dr", and 16 to 28 run from
            // "Stiffness Reduction" to "ey". Comment (index 4) and everything before it stay
            // outside both menus.
            UtilitiesHelper.SetExtendableMenu(unit, 1, "Layers", 16, 28, true, true);
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            // Register Grasshopper Params in "EvaluationUnit" object

            // OutputParameter          - Grasshopper Parameter object
            // Name                     - Name of the Grasshopper output parameter (START - UpperClass - Same as your unit.EvaluationUnit_Name)
            // NickName                 - Abbreviated name of output parameter on the component (MIDDLE - CoreClass - Icon)
            // Description              - Description of the output if hover over output plug on the GH component (END - UpperClass - GHUnit)
            unit.RegisterOutputParam(new Param_GenericObject(), "Thickness", "Thickness", "RFEM Thickness", GH_ParamAccess.item);

            // All output parameters in the EU will be visualized on the component.
        }

        /// <summary>
        /// Fills gooObject from the inputs. Each xxxSpecified flag holds the GetData result, so an
        /// unconnected input leaves its flag false and its field at the C# default (0, false, or
        /// empty string for comment).
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Thickness gooObject)
        {
            int no = default;
            int type = default;
            int material = default;
            double uniform_thickness = default;
            string comment = string.Empty;
            double thickness_1 = default;
            double thickness_2 = default;
            double thickness_3 = default;
            double thickness_4 = default;
            int node_1 = default;
            int node_2 = default;
            int node_3 = default;
            int node_4 = default;
            int direction = default;
            double thickness_circle_center = default;
            double thickness_circle_line = default;
            bool stiffness_reduction_enabled = default;
            // The list starts empty rather than null, so ToArray below yields an empty array when
            // no layers are connected.
            List<Goo_Thickness_Layers_Reference_Table> layers_reference_table = new List<Goo_Thickness_Layers_Reference_Table>();
            bool stiffness_reduction_elements_editing_enabled = default;
            double K33 = default;
            double K44 = default;
            double K55 = default;
            double K88 = default;
            bool is_enabled_design_of_failure = default;
            double plank_width_bx = default;
            double plank_width_by = default;
            bool plank_width_including_gap_enabled = default;
            double plank_width_including_gap_ex = default;
            double plank_width_including_gap_ey = default;


            // The names passed to GetData must match the registered input names exactly; a
            // mismatch only makes GetData return false and leave the default value.
            gooObject.noSpecified = DA.GetData<Int32>("Thickness No.", ref no);
            gooObject.typeSpecified = DA.GetData<Int32>("Thickness Type", ref type);
            gooObject.materialSpecified = DA.GetData<Int32>("Material No.", ref material);
            gooObject.uniform_thicknessSpecified = DA.GetData<double>("Thickness d", ref uniform_thickness);
            gooObject.commentSpecified = DA.GetData<string>("Comment", ref comment);
            gooObject.thickness_1Specified = DA.GetData<double>("Thickness d1", ref thickness_1);
            gooObject.thickness_2Specified = DA.GetData<double>("Thickness d2", ref thickness_2);
            gooObject.thickness_3Specified = DA.GetData<double>("Thickness d3", ref thickness_3);
            gooObject.thickness_4Specified = DA.GetData<double>("Thickness d4", ref thickness_4);
            gooObject.node_1Specified = DA.GetData<Int32>("Node 1 No.", ref node_1);
            gooObject.node_2Specified = DA.GetData<Int32>("Node 2 No.", ref node_2);
            gooObject.node_3Specified = DA.GetData<Int32>("Node 3 No.", ref node_3);
            gooObject.node_4Specified = DA.GetData<Int32>("Node 4 No.", ref node_4);
            // The name carries a trailing space to match the registered input "Direction ".
            gooObject.directionSpecified = DA.GetData<Int32>("Direction ", ref direction);
            gooObject.thickness_circle_centerSpecified = DA.GetData<double>("Thickness dc", ref thickness_circle_center);
            gooObject.thickness_circle_lineSpecified = DA.GetData<double>("Thickness dr", ref thickness_circle_line);
            gooObject.stiffness_reduction_enabledSpecified = DA.GetData<bool>("Stiffness Reduction", ref stiffness_reduction_enabled);
            gooObject.layers_reference_tableSpecified = DA.GetDataList<Goo_Thickness_Layers_Reference_Table>("Layers Setup", layers_reference_table);
            gooObject.stiffness_reduction_elements_editing_enabledSpecified = DA.GetData<bool>("User-def. Stiffness", ref stiffness_reduction_elements_editing_enabled);
            gooObject.K33Specified = DA.GetData<double>("k33", ref K33);
            gooObject.K44Specified = DA.GetData<double>("k44", ref K44);
            gooObject.K55Specified = DA.GetData<double>("k55", ref K55);
            // The "k66" input feeds K88, matching the tooltip that calls it k88.
            gooObject.K88Specified = DA.GetData<double>("k66", ref K88);
            gooObject.is_enabled_design_of_failureSpecified = DA.GetData<bool>("Design for failure", ref is_enabled_design_of_failure);
            gooObject.plank_width_bxSpecified = DA.GetData<double>("Plank width bx", ref plank_width_bx);
            gooObject.plank_width_bySpecified = DA.GetData<double>("Plank width by", ref plank_width_by);
            gooObject.plank_width_including_gap_enabledSpecified = DA.GetData<bool>("Plank width gap", ref plank_width_including_gap_enabled);
            gooObject.plank_width_including_gap_exSpecified = DA.GetData<double>("ex", ref plank_width_including_gap_ex);
            gooObject.plank_width_including_gap_eySpecified = DA.GetData<double>("ey", ref plank_width_including_gap_ey);            
            gooObject.no = no;
            // The integer is cast to the enum without any range check, so an unset input becomes
            // the enum's zero member.
            gooObject.type = (thickness_type)type;
            gooObject.material = material;
            gooObject.uniform_thickness = uniform_thickness;
            gooObject.comment = comment;
            gooObject.thickness_1 = thickness_1;
            gooObject.thickness_2 = thickness_2;
            gooObject.thickness_3 = thickness_3;
            gooObject.thickness_4 = thickness_4;
            gooObject.node_1 = node_1;
            gooObject.node_2 = node_2;
            gooObject.node_3 = node_3;
            gooObject.node_4 = node_4;
            // As with type, an unset Direction becomes thickness_direction's zero member.
            gooObject.direction = (thickness_direction)direction;
            gooObject.thickness_circle_center = thickness_circle_center;
            gooObject.thickness_circle_line = thickness_circle_line;
            gooObject.stiffness_reduction_enabled = stiffness_reduction_enabled;
            // The model field is an array, while GetDataList fills a List.
            gooObject.layers_reference_table = layers_reference_table.ToArray();
            gooObject.stiffness_reduction_elements_editing_enabled = stiffness_reduction_elements_editing_enabled;
            gooObject.K33 = K33;
            gooObject.K44 = K44;
            gooObject.K55 = K55;
            gooObject.K88 = K88;
            gooObject.is_enabled_design_of_failure = is_enabled_design_of_failure;
            gooObject.plank_width_bx = plank_width_bx;
            gooObject.plank_width_by = plank_width_by;
            gooObject.plank_width_including_gap_enabled = plank_width_including_gap_enabled;
            gooObject.plank_width_including_gap_ex = plank_width_including_gap_ex;
            gooObject.plank_width_including_gap_ey = plank_width_including_gap_ey;
        }

    }
}
