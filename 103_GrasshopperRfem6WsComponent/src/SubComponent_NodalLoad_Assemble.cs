/*
 * Defines the "Assemble" mode of the nodal load component: it declares fifteen optional inputs and
 * one generic output and can fill a Goo_Nodal_Load from those inputs. registerEvaluationUnits
 * creates a single evaluation unit, registers it, then attaches inputs and outputs to that same
 * unit. PerformAutomaticRead pulls each input by its registered name and copies it into the
 * matching field. For every field it also sets the paired "Specified" flag, which is true only
 * when the input actually held data. Inputs and outputs are matched by exact name strings, so a
 * renamed parameter must be renamed in both places.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Zennefen.WS.Rfem6.Model;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_NodalLoad_Assemble : SubComponent
    {
        #region Methods

        public override string name()
        {
            return "Assemble";
        }

        public override string display_name()
        {
            return "Assemble";
        }

        /// <summary>
        /// The unit is registered with the manager before any parameters are added; SetInput and
        /// SetOutput then populate the same unit instance, with the unit name taken from name().
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            var unit = new EvaluationUnit(name(), display_name(), "Assemble Nodal Load.");
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        #endregion

        #region Inputs / Outputs

        protected void SetInput(EvaluationUnit unit)
        {
            // Registration order fixes each input's position: Load Type is at index 3 and Load
            // direction at index 5, which the EnumInput lines below rely on, so inserting or
            // reordering inputs here shifts those lookups.
            unit.RegisterInputParam(new Param_Integer(), "Nodal Load No.", "No.", "Optional index number");
            unit.RegisterInputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load Case index number the load is assigned to");
            // Nodes No. is the only input registered with list access; every other input is read
            // as a single item.
            unit.RegisterInputParam(new Param_Integer(), "Nodes No.", "Node No.", "Nodes index number the load is assigned to", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Load Type", "L-Type", "Load type of the nodal load (Value List)");
            unit.RegisterInputParam(new Param_Integer(), "Coordinate system", "CS", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)");
            unit.RegisterInputParam(new Param_Integer(), "Load direction", "L-Dir", "Load direction required for load type \"Force\" and \"Moment\"(Value List)");
            unit.RegisterInputParam(new Param_Number(), "Force F-i", "F-i", "Force related to load type \"Force\" [N]");
            unit.RegisterInputParam(new Param_Number(), "Force F-X", "F-X", "Force related to load type \"Components\" in global X direction [N]");
            unit.RegisterInputParam(new Param_Number(), "Force F-Y", "F-Y", "Force related to load type \"Components\" in global Y direction [N]");
            unit.RegisterInputParam(new Param_Number(), "Force F-Z", "F-Z", "Force related to load type \"Components\" in global Z direction [N]");
            unit.RegisterInputParam(new Param_Number(), "Moment M-i", "M-i", "Moment related to load type \"Moment\" [Nm]");
            unit.RegisterInputParam(new Param_Number(), "Moment M-X", "M-X", "Moment related to load type \"Components\" about global X axis [Nm]");
            unit.RegisterInputParam(new Param_Number(), "Moment M-Y", "M-Y", "Moment related to load type \"Components\" about global Y axis [Nm]");
            unit.RegisterInputParam(new Param_Number(), "Moment M-Z", "M-Z", "Moment related to load type \"Components\" about global Z axis [Nm]");
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");

            // Attaches the enum members as the selectable values for the Load Type and Load
            // direction inputs, addressed by position rather than by name.
            unit.Inputs[3].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_load_load_type));
            unit.Inputs[5].EnumInput = UtilitiesHelper.GetEnumValues(typeof(nodal_load_load_direction));

            // Marking every input optional lets the component solve with any subset connected;
            // missing inputs then fall through to the defaults in PerformAutomaticRead with their
            // Specified flag false.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            // The numbers 10 and 14 passed here are positions in the registration order above,
            // where index 10 is Moment M-i and index 14 is Comment.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 10, 14, true, true);
        }
        #endregion
        #region Outputs

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Nodal Load", "Nodal Load", "RFEM Nodal Load");
        }

        #endregion

        #region Solving the Problem

        /// <summary>
        /// Fills gooObject from the inputs by name and records, per field, whether the input
        /// supplied a value.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Nodal_Load gooObject)
        {
            // These defaults are what end up in the fields when an input is not connected, since
            // the fields are assigned below whether or not GetData succeeded.
            int input_0 = 0;
            int input_1 = 0;
            int input_2 = 0;
            int input_3 = 0;
            int input_4 = 0;
            double input_5 = 0.0;
            double input_6 = 0.0;
            double input_7 = 0.0;
            double input_8 = 0.0;
            double input_9 = 0.0;
            double input_10 = 0.0;
            double input_11 = 0.0;
            double input_12 = 0.0;
            string input_14 = string.Empty;

            // Receives the node numbers; if the input is empty, it stays an empty list.
            List<int> list_1 = new List<int>();

            // SetSpecified : optional inputs
            gooObject.noSpecified = DA.GetData("Nodal Load No.", ref input_0);
            // Each GetData call returns true only if it read a value into the ref variable, and
            // that result becomes the Specified flag for the field.
            gooObject.load_caseSpecified = DA.GetData("Load Case No.", ref input_1);
            gooObject.nodesSpecified = DA.GetDataList("Nodes No.", list_1);
            gooObject.load_typeSpecified = DA.GetData("Load Type", ref input_2);
            gooObject.coordinate_systemSpecified = DA.GetData("Coordinate system", ref input_3);
            gooObject.load_directionSpecified = DA.GetData("Load direction", ref input_4);
            gooObject.force_magnitudeSpecified = DA.GetData("Force F-i", ref input_5);
            gooObject.components_force_xSpecified = DA.GetData("Force F-X", ref input_6);
            gooObject.components_force_ySpecified = DA.GetData("Force F-Y", ref input_7);
            gooObject.components_force_zSpecified = DA.GetData("Force F-Z", ref input_8);
            gooObject.moment_magnitudeSpecified = DA.GetData("Moment M-i", ref input_9);
            gooObject.components_moment_xSpecified = DA.GetData("Moment M-X", ref input_10);
            gooObject.components_moment_ySpecified = DA.GetData("Moment M-Y", ref input_11);
            gooObject.components_moment_zSpecified = DA.GetData("Moment M-Z", ref input_12);
            gooObject.commentSpecified = DA.GetData("Comment", ref input_14);

            // The fields are set regardless of their Specified flags, so an unread input stores
            // its default. For example, with only Load Case No. = 3 connected, load_case is 3 with
            // load_caseSpecified true, while no is 0 with noSpecified false.
            gooObject.no = input_0;
            gooObject.load_case = input_1;
            // With no nodes supplied, this stores an empty array, not null.
            gooObject.nodes = list_1.ToArray();
            // The integer chosen in the value list is cast straight to the enum, so it must be one
            // of the enum's underlying values; an unconnected input yields the member whose value
            // is 0.
            gooObject.load_type = (nodal_load_load_type)input_2;
            gooObject.coordinate_system = input_3;
            gooObject.load_direction = (nodal_load_load_direction)input_4;
            gooObject.force_magnitude = input_5;
            gooObject.components_force_x = input_6;
            gooObject.components_force_y = input_7;
            gooObject.components_force_z = input_8;
            gooObject.moment_magnitude = input_9;
            gooObject.components_moment_x = input_10;
            gooObject.components_moment_y = input_11;
            gooObject.components_moment_z = input_12;
            gooObject.comment = input_14;
        }
        #endregion
    } // end of class
} // end of namespace
