/*
 * Defines the "Extract" mode of the nodal load component, the reverse of Assemble. It takes a
 * single generic Nodal Load input and exposes each of its fields as a separate output.
 * PerformAutomaticRead writes the fields of a Goo_Nodal_Load to outputs looked up by their
 * registered names. It uses the same names and order as the Assemble inputs, so an assembled load
 * can be taken apart field by field.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Data.Common;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_NodalLoad_Extract : SubComponent
    {
        #region Methods

        public override string name()
        {
            return "Extract";
        }

        public override string display_name()
        {
            return "Extract";
        }

        /// <summary>
        /// One unit is registered, then given its single input and its fifteen outputs.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            var unit = new EvaluationUnit(name(), display_name(), "Extract Nodal Load.");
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
            // The only input carries the whole nodal load object as a generic value.
            unit.RegisterInputParam(new Param_GenericObject(), "Nodal Load", "Nodal Load", "RFEM Nodal Load");
        }



        protected void SetOutput(EvaluationUnit unit)
        {
            // Each output name here must exactly match the string used in PerformAutomaticRead's
            // SetData calls, since outputs are addressed by name there.
            unit.RegisterOutputParam(new Param_Integer(), "Nodal Load No.", "No.", "Optional index number");
            unit.RegisterOutputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load Case index number the load is assigned to");
            unit.RegisterOutputParam(new Param_Integer(), "Nodes No.", "Node No.", "Nodes index number the load is assigned to");
            unit.RegisterOutputParam(new Param_Integer(), "Load Type", "L-Type", "Load type of the nodal load (Value List)");
            unit.RegisterOutputParam(new Param_Integer(), "Coordinate system", "CS", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)");
            unit.RegisterOutputParam(new Param_Integer(), "Load direction", "L-Dir", "Load direction required for load type \"Force\" and \"Moment\"(Value List)");
            unit.RegisterOutputParam(new Param_Number(), "Force F-i", "F-i", "Force related to load type \"Force\" [N]");
            unit.RegisterOutputParam(new Param_Number(), "Force F-X", "F-X", "Force related to load type \"Components\" in global X direction [N]");
            unit.RegisterOutputParam(new Param_Number(), "Force F-Y", "F-Y", "Force related to load type \"Components\" in global Y direction [N]");
            unit.RegisterOutputParam(new Param_Number(), "Force F-Z", "F-Z", "Force related to load type \"Components\" in global Z direction [N]");
            unit.RegisterOutputParam(new Param_Number(), "Moment M-i", "M-i", "Moment related to load type \"Moment\" [Nm]");
            unit.RegisterOutputParam(new Param_Number(), "Moment M-X", "M-X", "Moment related to load type \"Components\" about global X axis [Nm]");
            unit.RegisterOutputParam(new Param_Number(), "Moment M-Y", "M-Y", "Moment related to load type \"Components\" about global Y axis [Nm]");
            unit.RegisterOutputParam(new Param_Number(), "Moment M-Z", "M-Z", "Moment related to load type \"Components\" about global Z axis [Nm]");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
        }

        /// <summary>
        /// Writes every field of gooObject to its output without consulting the Specified flags. A
        /// field left unset when the load was assembled therefore still appears, carrying its
        /// default value, such as 0 for a number.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Nodal_Load gooObject)
        {
            DA.SetData("Nodal Load No.", gooObject.no);
            DA.SetData("Load Case No.", gooObject.load_case);
            // The nodes array is written as a list, giving one item per node number on the Nodes
            // No. output.
            DA.SetDataList("Nodes No.", gooObject.nodes);
            // The load type and load direction are handed over as enum values to outputs
            // registered as integers.
            DA.SetData("Load Type", gooObject.load_type);
            DA.SetData("Coordinate system", gooObject.coordinate_system);
            DA.SetData("Load direction", gooObject.load_direction);
            DA.SetData("Force F-i", gooObject.force_magnitude);
            DA.SetData("Force F-X", gooObject.components_force_x);
            DA.SetData("Force F-Y", gooObject.components_force_y);
            DA.SetData("Force F-Z", gooObject.components_force_z);
            DA.SetData("Moment M-i", gooObject.moment_magnitude);
            DA.SetData("Moment M-X", gooObject.components_moment_x);
            DA.SetData("Moment M-Y", gooObject.components_moment_y);
            DA.SetData("Moment M-Z", gooObject.components_moment_z);
            // The comment is passed as is; after Assemble with no comment connected, this is an
            // empty string.
            DA.SetData("Comment", gooObject.comment);
        }
        #endregion
    } // end of class
} // end of namespace
