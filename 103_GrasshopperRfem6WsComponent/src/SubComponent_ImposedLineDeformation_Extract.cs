/*
 * Unpacks an RFEM imposed line deformation into separate Grasshopper outputs whose names mirror
 * the Assemble inputs. registerEvaluationUnits registers one Extract unit with a generic input and
 * twelve outputs. PerformAutomaticRead reads every field of a Goo_Imposed_Line_Deformation into
 * locals and writes each to the output with the same name, so those names and the ones in
 * SetOutput must match. No ...Specified flag is consulted, so each output gets whatever value its
 * field holds.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Linq;
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_ImposedLineDeformation_Extract : SubComponent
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
            // Evaluation unit = subcomponent in UI
            var unit = new EvaluationUnit(name(), display_name(), "Extract Imposed Line Deformation.");
            unitManager.RegisterUnit(unit);

            // assign input
            SetInput(unit);

            // assign medium
            SetOutput(unit);
        }

        /// <summary>
        /// Nothing needs preparing on load, because all parameters are fixed when the unit is
        /// registered.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            // The input is a generic object. PerformAutomaticRead works on a
            // Goo_Imposed_Line_Deformation.
            unit.RegisterInputParam(new Param_GenericObject(), "Imposed Line Deformation", "Imposed Line Deformation", "RFEM Imposed Line Deformation");
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            // Output names and units match the Assemble inputs one for one, so values pass through
            // in metres and radians unchanged.
            unit.RegisterOutputParam(new Param_Integer(), "Imposed Line Def No.", "No.", "Optional index number");
            unit.RegisterOutputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to");
            // This output is filled with SetDataList, so each line number in the array becomes one
            // output item.
            unit.RegisterOutputParam(new Param_Integer(), "Assigned to Line No.", "Line No.", "Line index number the load is assigned to");
            unit.RegisterOutputParam(new Param_Number(), "uXi", "uXi", "Imposed displacement in X-direction (m) at start of the line");
            unit.RegisterOutputParam(new Param_Number(), "uYi", "uYi", "Imposed displacement in Y-direction (m) at start of the line");
            unit.RegisterOutputParam(new Param_Number(), "uZi", "uZi", "Imposed displacement in Z-direction (m) at start of the line");
            unit.RegisterOutputParam(new Param_Number(), "φ-Xi", "φ-Xi", "Imposed rotation about X-axis (rad) at start of the line");
            unit.RegisterOutputParam(new Param_Number(), "uXj", "uXj", "Imposed displacement in X-direction (m) at end of the line");
            unit.RegisterOutputParam(new Param_Number(), "uYj", "uYj", "Imposed displacement in Y-direction (m) at end of the line");
            unit.RegisterOutputParam(new Param_Number(), "uZj", "uZj", "Imposed displacement in Z-direction (m) at end of the line");
            unit.RegisterOutputParam(new Param_Number(), "φ-Xj", "φ-Xj", "Imposed rotation about X-axis (rad) at end of the line");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
        }

        /// <summary>
        /// The method reads all fields into locals before writing any output, and nothing is
        /// converted or checked between the two steps.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Imposed_Line_Deformation gooObject)
        {
            // get parameter values from object instance
            #region get parameter values
            int no = gooObject.no;
            int loadCaseNo = gooObject.load_case;
            // The array goes to SetDataList as it is; for lines {3, 5} the output holds two items,
            // 3 and 5.
            int[] assignedLinesNo = gooObject.lines;
            double imposedDisplacementUxStart = gooObject.imposed_displacement_line_start_x;
            double imposedDisplacementUyStart = gooObject.imposed_displacement_line_start_y;
            double imposedDisplacementUzStart = gooObject.imposed_displacement_line_start_z;
            double imposedRotationPhiXStart = gooObject.imposed_rotation_line_start;
            double imposedDisplacementUxEnd = gooObject.imposed_displacement_line_end_x;
            double imposedDisplacementUyEnd = gooObject.imposed_displacement_line_end_y;
            double imposedDisplacementUzEnd = gooObject.imposed_displacement_line_end_z;
            double imposedRotationPhiXEnd = gooObject.imposed_rotation_line_end;
            string comment = gooObject.comment;
            #endregion

            // set parameter values as output
            #region set parameters
            DA.SetData("Imposed Line Def No.", no);
            DA.SetData("Load Case No.", loadCaseNo);
            DA.SetDataList("Assigned to Line No.", assignedLinesNo);
            DA.SetData("uXi", imposedDisplacementUxStart);
            DA.SetData("uYi", imposedDisplacementUyStart);
            DA.SetData("uZi", imposedDisplacementUzStart);
            DA.SetData("φ-Xi", imposedRotationPhiXStart);
            DA.SetData("uXj", imposedDisplacementUxEnd);
            DA.SetData("uYj", imposedDisplacementUyEnd);
            DA.SetData("uZj", imposedDisplacementUzEnd);
            DA.SetData("φ-Xj", imposedRotationPhiXEnd);
            DA.SetData("Comment", comment);
            #endregion
        }
    }
}
