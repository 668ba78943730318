/*
 * Builds an RFEM imposed nodal deformation from Grasshopper inputs. One Assemble unit is
 * registered with ten optional inputs and a single generic output. PerformAutomaticRead reads each
 * input by name into a local set to zero or empty and records the bool from GetData or GetDataList
 * in the matching ...Specified flag. It then assigns every local to the
 * Goo_Imposed_Nodal_Deformation passed in.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_ImposedNodalDeformation_Assemble : SubComponent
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
            var unit = new EvaluationUnit(name(), display_name(), "Assemble Imposed Nodal Deformation.");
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
            // The names here are the keys PerformAutomaticRead reads, so both must change
            // together.
            unit.RegisterInputParam(new Param_Integer(), "Imposed Nodal Def No.", "No.", "Optional index number");
            unit.RegisterInputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to");
            // The node list is the only list input; the three displacements (m) and three
            // rotations (rad) each take a single value.
            unit.RegisterInputParam(new Param_Integer(), "Assigned to Nodes No.", "Node No.", "Nodes index number the load is assigned to", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Number(), "uX'", "uX'", "Imposed displacement in X-direction (m)");
            unit.RegisterInputParam(new Param_Number(), "uY'", "uY'", "Imposed displacement in Y-direction (m)");
            unit.RegisterInputParam(new Param_Number(), "uZ'", "uZ'", "Imposed displacement in Z-direction (m)");
            unit.RegisterInputParam(new Param_Number(), "φ-X'", "φ-X'", "Imposed rotation about X-axis (rad)");
            unit.RegisterInputParam(new Param_Number(), "φ-Y'", "φ-Y'", "Imposed rotation about Y-axis (rad)");
            unit.RegisterInputParam(new Param_Number(), "φ-Z'", "φ-Z'", "Imposed rotation about Z-axis (rad)");
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");

            // This sits after the last registration because it only affects inputs already added.
            // Making all inputs optional lets the unit run with none connected, which leaves every
            // flag false.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Imposed Nodal Deformation", "Imposed Nodal Deformation", "RFEM Imposed Nodal Deformation");
        }

        /// <summary>
        /// The object is modified in place and nothing is returned.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Imposed_Nodal_Deformation gooObject)
        {
            int no = 0;
            int LoadCaseNo = 0;
            double imposedDisplacementUx = 0.0;
            double imposedDisplacementUy = 0.0;
            double imposedDisplacementUz = 0.0;
            double imposedRotationPhiX = 0;
            double imposedRotationPhiY = 0;
            double imposedRotationPhiZ = 0;
            string comment = string.Empty;

            List<int> assignedNodeNo = new List<int>();

            // Each flag records whether data was found, since a missing input leaves the local at
            // its default. For example, if only φ-Z' = 0.002 and nodes 1 and 2 are connected,
            // imposed_rotation_z becomes 0.002 and nodes becomes {1, 2}. The other five
            // deformation fields stay 0 with their flags false.
            gooObject.noSpecified = DA.GetData("Imposed Nodal Def No.", ref no);
            gooObject.load_caseSpecified = DA.GetData("Load Case No.", ref LoadCaseNo);
            gooObject.nodesSpecified = DA.GetDataList("Assigned to Nodes No.", assignedNodeNo);
            gooObject.imposed_displacement_xSpecified = DA.GetData("uX'", ref imposedDisplacementUx);
            gooObject.imposed_displacement_ySpecified = DA.GetData("uY'", ref imposedDisplacementUy);
            gooObject.imposed_displacement_zSpecified = DA.GetData("uZ'", ref imposedDisplacementUz);
            gooObject.imposed_rotation_xSpecified = DA.GetData("φ-X'", ref imposedRotationPhiX);
            gooObject.imposed_rotation_ySpecified = DA.GetData("φ-Y'", ref imposedRotationPhiY);
            gooObject.imposed_rotation_zSpecified = DA.GetData("φ-Z'", ref imposedRotationPhiZ);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment);

            // Values are assigned even where the flag is false, so a field with no input holds the
            // default set above.
            gooObject.no = no;
            gooObject.load_case = LoadCaseNo;
            // The node numbers are copied from the list into a new array.
            gooObject.nodes = assignedNodeNo.ToArray();
            gooObject.imposed_displacement_x = imposedDisplacementUx;
            gooObject.imposed_displacement_y = imposedDisplacementUy;
            gooObject.imposed_displacement_z = imposedDisplacementUz;
            gooObject.imposed_rotation_x = imposedRotationPhiX;
            gooObject.imposed_rotation_y = imposedRotationPhiY;
            gooObject.imposed_rotation_z = imposedRotationPhiZ;
            gooObject.comment = comment;
        }
    }
}
