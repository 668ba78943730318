/*
 * Builds an RFEM imposed line deformation from Grasshopper inputs. registerEvaluationUnits
 * registers one Assemble unit; SetInput then adds twelve inputs, all made optional, and SetOutput
 * adds one generic output. PerformAutomaticRead reads each input by name into a local set to zero
 * or empty. It stores whether each read succeeded in the matching ...Specified flag and then
 * copies all locals onto the Goo_Imposed_Line_Deformation it is given. The input names in that
 * method must match SetInput exactly.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_ImposedLineDeformation_Assemble : SubComponent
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
            // Evaluation unit = subcomponent in UI
            var unit = new EvaluationUnit(name(), display_name(), "Assemble Imposed Line Deformation.");
            unitManager.RegisterUnit(unit);

            // assign input
            SetInput(unit);

            // assign medium
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Imposed Line Def No.", "No.", "Optional index number");
            unit.RegisterInputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to");
            // Only the line list uses list access; every other input takes one value per
            // evaluation.
            unit.RegisterInputParam(new Param_Integer(), "Assigned to Line No.", "Line No.", "Line index number the load is assigned to", GH_ParamAccess.list);
            // Displacements are in metres and rotations (φ) in radians, as the descriptions state,
            // and they are passed on without conversion.
            unit.RegisterInputParam(new Param_Number(), "uXi", "uXi", "Imposed displacement in X-direction (m) at start of the line");
            unit.RegisterInputParam(new Param_Number(), "uYi", "uYi", "Imposed displacement in Y-direction (m) at start of the line");
            unit.RegisterInputParam(new Param_Number(), "uZi", "uZi", "Imposed displacement in Z-direction (m) at start of the line");
            unit.RegisterInputParam(new Param_Number(), "φ-Xi", "φ-Xi", "Imposed rotation about X-axis (rad) at start of the line");
            unit.RegisterInputParam(new Param_Number(), "uXj", "uXj", "Imposed displacement in X-direction (m) at end of the line");
            unit.RegisterInputParam(new Param_Number(), "uYj", "uYj", "Imposed displacement in Y-direction (m) at end of the line");
            unit.RegisterInputParam(new Param_Number(), "uZj", "uZj", "Imposed displacement in Z-direction (m) at end of the line");
            unit.RegisterInputParam(new Param_Number(), "φ-Xj", "φ-Xj", "Imposed rotation about X-axis (rad) at end of the line");
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");

            // This runs after all registrations because it only touches inputs already in
            // unit.Inputs, so an input added below this line would stay required. Making every
            // input optional lets the component run with nothing connected, in which case every
            // Specified flag comes out false.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Imposed Line Deformation", "Imposed Line Deformation", "RFEM Imposed Line Deformation");
        }

        /// <summary>
        /// The gooObject is filled in place rather than returned.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Imposed_Line_Deformation gooObject)
        {
            // These defaults are what lands on gooObject when an input has no data, because a
            // failed GetData leaves the ref variable unchanged.
            int no = 0;
            int LoadCaseNo = 0;
            double imposedDisplacementUxStart = 0.0;
            double imposedDisplacementUyStart = 0.0;
            double imposedDisplacementUzStart = 0.0;
            double imposedRotationPhiZStart = 0;
            double imposedDisplacementUxEnd = 0.0;
            double imposedDisplacementUyEnd = 0.0;
            double imposedDisplacementUzEnd = 0.0;
            double imposedRotationPhiZEnd = 0;
            string comment = string.Empty;

            List<int> assignedNodeNo = new List<int>();

            // Each flag takes the bool returned by GetData or GetDataList, so a field left at 0
            // can be told apart from one given as 0. For example, with only uXi = 0.01 connected,
            // imposed_displacement_line_start_x becomes 0.01 with its flag true. The other seven
            // displacement and rotation fields stay 0 with their flags false.
            gooObject.noSpecified = DA.GetData("Imposed Line Def No.", ref no);
            gooObject.load_caseSpecified = DA.GetData("Load Case No.", ref LoadCaseNo);
            gooObject.linesSpecified = DA.GetDataList("Assigned to Line No.", assignedNodeNo);
            gooObject.imposed_displacement_line_start_xSpecified = DA.GetData("uXi", ref imposedDisplacementUxStart);
            gooObject.imposed_displacement_line_start_ySpecified = DA.GetData("uYi", ref imposedDisplacementUyStart);
            gooObject.imposed_displacement_line_start_zSpecified = DA.GetData("uZi", ref imposedDisplacementUzStart);
            gooObject.imposed_rotation_line_startSpecified = DA.GetData("φ-Xi", ref imposedRotationPhiZStart);
            gooObject.imposed_displacement_line_end_xSpecified = DA.GetData("uXj", ref imposedDisplacementUxEnd);
            gooObject.imposed_displacement_line_end_ySpecified = DA.GetData("uYj", ref imposedDisplacementUyEnd);
            gooObject.imposed_displacement_line_end_zSpecified = DA.GetData("uZj", ref imposedDisplacementUzEnd);
            gooObject.imposed_rotation_line_endSpecified = DA.GetData("φ-Xj", ref imposedRotationPhiZEnd);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment);

            // Every field is assigned whether or not its flag is set.
            gooObject.no = no;
            gooObject.load_case = LoadCaseNo;
            // The collected line numbers, for example inputs 3 and 5, become the array {3, 5};
            // with no input the array is empty.
            gooObject.lines = assignedNodeNo.ToArray();
            gooObject.imposed_displacement_line_start_x = imposedDisplacementUxStart;
            gooObject.imposed_displacement_line_start_y = imposedDisplacementUyStart;
            gooObject.imposed_displacement_line_start_z = imposedDisplacementUzStart;
            gooObject.imposed_rotation_line_start = imposedRotationPhiZStart;
            gooObject.imposed_displacement_line_end_x = imposedDisplacementUxEnd;
            gooObject.imposed_displacement_line_end_y = imposedDisplacementUyEnd;
            gooObject.imposed_displacement_line_end_z = imposedDisplacementUzEnd;
            gooObject.imposed_rotation_line_end = imposedRotationPhiZEnd;
            gooObject.comment = comment;
        }
    }
}
