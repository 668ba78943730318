/*
 * Takes an RFEM line load object and exposes each of its fields on a separate output: number, load
 * case, lines, type, distribution, coordinate system, direction, magnitudes, list-of-lines flag,
 * distances, load count and comment. registerEvaluationUnits creates and registers one unit with a
 * single generic input and seventeen outputs. The outputs carry the same names, in the same order,
 * as the inputs of the assemble component, and PerformAutomaticRead writes to them by those names.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GrasshopperRfem6WsComponent.Properties;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_LineLoad_Extract : SubComponent
    {
        public override string name()
        {
            return "Extract";
        }

        public override string display_name()
        {
            return "Extract";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // The unit is registered with the manager first and only then given its input and
            // output parameters.
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Line Load.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Line Load", "Line Load", "RFEM Line Load");
        }

        /// <summary>
        /// The seventeen outputs follow the order of the assemble inputs, so the fields of the two
        /// components match position for position.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(), "Line Load No.", "No.", "Optional index number");
            unit.RegisterOutputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to");
            unit.RegisterOutputParam(new Param_Integer(), "Lines No.", "Li No.", "Line index number the load is assigned to");
            unit.RegisterOutputParam(new Param_Integer(), "Load type", "L-Type", "Load type of the line load (Value List)");
            unit.RegisterOutputParam(new Param_Integer(), "Load distribution", "L-Dis", "Load distribution of the line load (Value List)");
            unit.RegisterOutputParam(new Param_String(), "Coordinate system", "CS", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)");
            unit.RegisterOutputParam(new Param_Integer(), "Load direction", "L-Dir", "Load direction of the line load (Value List)");
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude p", "p", "Load magnitude [N/m or Nm/m]");
            unit.RegisterOutputParam(new Param_Boolean(), "List of Lines", "List", "Optional setting for applying the load on a list of lines (Boolean Toggle)");
            unit.RegisterOutputParam(new Param_Number(), "Load distance A", "A", "Absolut load distance required for multiple load distribution types [m]");
            unit.RegisterOutputParam(new Param_Number(), "Load distance B", "B", "Absolut load distance required for multiple load distribution types [m]");
            unit.RegisterOutputParam(new Param_Number(), "Load distance C", "C", "Absolut load distance required for multiple load distribution types [m]");
            unit.RegisterOutputParam(new Param_Integer(), "Number of loads n", "n", "Number of loads related to load distribution \"Concentrated - n x\"");
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude p1", "p1", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude p2", "p2", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude p3", "p3", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
        }

        /// <summary>
        /// Every field of the load object goes to the output with the same name. The Specified
        /// flags are ignored, so unset fields still appear, for example magnitude as 0 after
        /// assembly with p unconnected.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Load gooObject)
        {
            // Every name here must equal one registered in SetOutput, because SetData finds the
            // output by this string.
            DA.SetData("Line Load No.", gooObject.no);
            DA.SetData("Load Case No.", gooObject.load_case);
            // Lines is the only field written with SetDataList, one item per line number in the
            // array, so an empty array yields no items.
            DA.SetDataList("Lines No.", gooObject.lines);
            // Enum fields are handed over as enum values, while the outputs they go to are
            // registered as integer parameters.
            DA.SetData("Load type", gooObject.load_type);
            DA.SetData("Load distribution", gooObject.load_distribution);
            DA.SetData("Coordinate system", gooObject.coordinate_system);
            DA.SetData("Load direction", gooObject.load_direction);
            DA.SetData("Load magnitude p", gooObject.magnitude);
            DA.SetData("List of Lines", gooObject.reference_to_list_of_lines);
            DA.SetData("Load distance A", gooObject.distance_a_absolute);
            DA.SetData("Load distance B", gooObject.distance_b_absolute);
            DA.SetData("Load distance C", gooObject.distance_c_absolute);
            DA.SetData("Number of loads n", gooObject.count_n);
            DA.SetData("Load magnitude p1", gooObject.magnitude_1);
            DA.SetData("Load magnitude p2", gooObject.magnitude_2);
            DA.SetData("Load magnitude p3", gooObject.magnitude_3);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
