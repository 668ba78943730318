/*
 * Unpacks an RFEM imposed nodal deformation into ten Grasshopper outputs. The Extract unit has one
 * generic input. PerformAutomaticRead reads all fields of a Goo_Imposed_Nodal_Deformation into
 * locals and then writes each to the output with the same name as registered in SetOutput.
 * Specified flags are not consulted, so every output receives whatever its field holds.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Linq;
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_ImposedNodalDeformation_Extract : SubComponent
    {
        /// <summary>
        /// name() and display_name() both return "Extract", and registerEvaluationUnits passes them
        /// as the unit's key and label.
        /// </summary>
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
            var unit = new EvaluationUnit(name(), display_name(), "Extract Imposed Nodal Deformation.");
            unitManager.RegisterUnit(unit);

            // assign input
            SetInput(unit);

            // assign medium
            SetOutput(unit);
        }

        /// <summary>
        /// Nothing needs preparing on load, because all parameters are fixed at registration.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            // The input is a generic object. PerformAutomaticRead works on a
            // Goo_Imposed_Nodal_Deformation.
            unit.RegisterInputParam(new Param_GenericObject(), "Imposed Nodal Deformation", "Imposed Nodal Deformation", "RFEM Imposed Nodal Deformation");
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            // Output names mirror the Assemble inputs, so an object built there comes back field
            // for field, in metres and radians.
            unit.RegisterOutputParam(new Param_Integer(), "Imposed Nodal Def No.", "No.", "Optional index number");
            unit.RegisterOutputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to");
            // This output is written with SetDataList, one item per node number.
            unit.RegisterOutputParam(new Param_Integer(), "Assigned to Nodes No.", "Node No.", "Nodes index number the load is assigned to");
            unit.RegisterOutputParam(new Param_Number(), "uX'", "uX'", "Imposed displacement in X-direction (m)");
            unit.RegisterOutputParam(new Param_Number(), "uY'", "uY'", "Imposed displacement in Y-direction (m)");
            unit.RegisterOutputParam(new Param_Number(), "uZ'", "uZ'", "Imposed displacement in Z-direction (m)");
            unit.RegisterOutputParam(new Param_Number(), "φ-X'", "φ-X'", "Imposed rotation about X-axis (rad)");
            unit.RegisterOutputParam(new Param_Number(), "φ-Y'", "φ-Y'", "Imposed rotation about Y-axis (rad)");
            unit.RegisterOutputParam(new Param_Number(), "φ-Z'", "φ-Z'", "Imposed rotation about Z-axis (rad)");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
        }

        /// <summary>
        /// The method reads all values before writing any, with no conversion or checks between the
        /// two steps.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Imposed_Nodal_Deformation gooObject)
        {
            // get parameter values from object instance
            #region get parameter values
            int no = gooObject.no;
            int loadCaseNo = gooObject.load_case;
            // The nodes array is handed to SetDataList directly, so nodes {1, 2} yield two output
            // items.
            int[] assignedNodesNo = gooObject.nodes;
            double imposedDisplacementUx = gooObject.imposed_displacement_x;
            double imposedDisplacementUy = gooObject.imposed_displacement_y;
            double imposedDisplacementUz = gooObject.imposed_displacement_z;
            double imposedRotationPhiX = gooObject.imposed_rotation_x;
            double imposedRotationPhiY = gooObject.imposed_rotation_y;
            double imposedRotationPhiZ = gooObject.imposed_rotation_z;
            string comment = gooObject.comment;
            #endregion

            // set parameter values as output
            #region set parameters
            DA.SetData("Imposed Nodal Def No.", no);
            DA.SetData("Load Case No.", loadCaseNo);
            DA.SetDataList("Assigned to Nodes No.", assignedNodesNo);
            DA.SetData("uX'", imposedDisplacementUx);
            DA.SetData("uY'", imposedDisplacementUy);
            DA.SetData("uZ'", imposedDisplacementUz);
            DA.SetData("φ-X'", imposedRotationPhiX);
            DA.SetData("φ-Y'", imposedRotationPhiY);
            DA.SetData("φ-Z'", imposedRotationPhiZ);
            DA.SetData("Comment", comment);
            #endregion
        }
    }
}
