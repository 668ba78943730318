/*
 * Builds an RFEM line load from Grasshopper inputs. One evaluation unit registers seventeen
 * optional inputs for the load number, load case, lines, type, distribution, coordinate system,
 * direction, magnitudes, distances, load count, list-of-lines flag and comment, plus one generic
 * output for the load object. registerEvaluationUnits creates and registers the unit, then
 * SetInput and SetOutput fill it. PerformAutomaticRead reads every input by its registered name
 * into a Goo_Line_Load, and Lines No. is the only input read as a list.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GrasshopperRfem6WsComponent.Properties;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_LineLoad_Assemble : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Line Load.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// Input order matters, because enum choices are attached by index (3 load type, 4
        /// distribution, 6 direction) and the extendable menu by the range 9 to 16. Inserting a
        /// parameter shifts all of them.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Line Load No.", "No.", "Optional index number");
            unit.RegisterInputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to");
            // Lines No. is declared with list access so several line numbers can arrive at once,
            // which is why PerformAutomaticRead reads it with GetDataList instead of GetData.
            unit.RegisterInputParam(new Param_Integer(), "Lines No.", "Li No.", "Line index number the load is assigned to", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Load type", "L-Type", "Load type of the line load (Value List)");
            unit.RegisterInputParam(new Param_Integer(), "Load distribution", "L-Dis", "Load distribution of the line load (Value List)");
            // The coordinate system is text rather than an integer, so it can hold either the word
            // Local or a number such as 1 for the global system, as its description states.
            unit.RegisterInputParam(new Param_String(), "Coordinate system", "CS", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)");
            unit.RegisterInputParam(new Param_Integer(), "Load direction", "L-Dir", "Load direction of the line load (Value List)");
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p", "p", "Load magnitude [N/m or Nm/m]");
            unit.RegisterInputParam(new Param_Boolean(), "List of Lines", "List", "Optional setting for applying the load on a list of lines (Boolean Toggle)");
            unit.RegisterInputParam(new Param_Number(), "Load distance A", "A", "Absolut load distance required for multiple load distribution types [m]");
            unit.RegisterInputParam(new Param_Number(), "Load distance B", "B", "Absolut load distance required for multiple load distribution types [m]");
            unit.RegisterInputParam(new Param_Number(), "Load distance C", "C", "Absolut load distance required for multiple load distribution types [m]");
            unit.RegisterInputParam(new Param_Integer(), "Number of loads n", "n", "Number of loads related to load distribution \"Concentrated - n x\"");
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p1", "p1", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p2", "p2", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
            unit.RegisterInputParam(new Param_Number(), "Load magnitude p3", "p3", "Load magnitude required for multiple load distribution types [N/m or Nm/m]");
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");
            // Only the three inputs with fixed choices get enum values; index 5, the coordinate
            // system, sits between them and stays free text.
            unit.Inputs[3].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_load_load_type));
            unit.Inputs[4].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_load_load_distribution));
            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_load_load_direction));
            unit.Inputs.ForEach((i) => { i.Parameter.Optional = true; });
            // Positions 9 and 16 bound the distances A to C, the load count n, the magnitudes p1
            // to p3 and the comment.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 9, 16, true, true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Line Load", "Line Load", "RFEM Line Load");
        }

        /// <summary>
        /// The inputs are copied in two passes. First every read stores its GetData result in the
        /// matching Specified flag, then every value is assigned from locals that start at 0, false
        /// or an empty string. An unconnected Load magnitude p thus gives magnitude = 0 with
        /// magnitudeSpecified false.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Load gooObject)
        {
            int noVar = 0;
            int load_caseVar = 0;
            int load_typeVar = 0;
            int load_distributionVar = 0;
            int load_directionVar = 0;
            int count_nVar = 0;
            double magnitudeVar = 0;
            double distance_a_absoluteVar = 0;
            double distance_b_absoluteVar = 0;
            double distance_c_absoluteVar = 0;
            double magnitude_1Var = 0;
            double magnitude_2Var = 0;
            double magnitude_3Var = 0;
            bool reference_to_list_of_linesVar = false;
            string coordinate_systemVar = string.Empty;
            string commentVar = string.Empty;
            // The list starts empty, so when no lines are connected, lines becomes an empty array
            // rather than null.
            List<int> linesVar = new List<int>();
            gooObject.noSpecified = DA.GetData("Line Load No.", ref noVar);
            gooObject.load_caseSpecified = DA.GetData("Load Case No.", ref load_caseVar);
            // GetDataList fills linesVar in place and returns whether the read succeeded, and that
            // result sets linesSpecified just as the single-value reads set their flags.
            gooObject.linesSpecified = DA.GetDataList("Lines No.", linesVar);
            gooObject.load_typeSpecified = DA.GetData("Load type", ref load_typeVar);
            gooObject.load_distributionSpecified = DA.GetData("Load distribution", ref load_distributionVar);
            gooObject.coordinate_systemSpecified = DA.GetData("Coordinate system", ref coordinate_systemVar);
            gooObject.load_directionSpecified = DA.GetData("Load direction", ref load_directionVar);
            gooObject.magnitudeSpecified = DA.GetData("Load magnitude p", ref magnitudeVar);
            gooObject.reference_to_list_of_linesSpecified = DA.GetData("List of Lines", ref reference_to_list_of_linesVar);
            gooObject.distance_a_absoluteSpecified = DA.GetData("Load distance A", ref distance_a_absoluteVar);
            gooObject.distance_b_absoluteSpecified = DA.GetData("Load distance B", ref distance_b_absoluteVar);
            gooObject.distance_c_absoluteSpecified = DA.GetData("Load distance C", ref distance_c_absoluteVar);
            gooObject.count_nSpecified = DA.GetData("Number of loads n", ref count_nVar);
            gooObject.magnitude_1Specified = DA.GetData("Load magnitude p1", ref magnitude_1Var);
            gooObject.magnitude_2Specified = DA.GetData("Load magnitude p2", ref magnitude_2Var);
            gooObject.magnitude_3Specified = DA.GetData("Load magnitude p3", ref magnitude_3Var);
            gooObject.commentSpecified = DA.GetData("Comment", ref commentVar);
            gooObject.no = noVar;
            gooObject.load_case = load_caseVar;
            gooObject.lines = linesVar.ToArray();
            // The integer choices are cast to their enums: an input of 1 becomes the member with
            // underlying value 1, and an unconnected input becomes the member with value 0.
            gooObject.load_type = (line_load_load_type)load_typeVar;
            gooObject.load_distribution = (line_load_load_distribution)load_distributionVar;
            gooObject.coordinate_system = coordinate_systemVar;
            gooObject.load_direction = (line_load_load_direction)load_directionVar;
            gooObject.magnitude = magnitudeVar;
            gooObject.reference_to_list_of_lines = reference_to_list_of_linesVar;
            gooObject.distance_a_absolute = distance_a_absoluteVar;
            gooObject.distance_b_absolute = distance_b_absoluteVar;
            gooObject.distance_c_absolute = distance_c_absoluteVar;
            gooObject.count_n = count_nVar;
            gooObject.magnitude_1 = magnitude_1Var;
            gooObject.magnitude_2 = magnitude_2Var;
            gooObject.magnitude_3 = magnitude_3Var;
            gooObject.comment = commentVar;
        }
    }
}
