/*
 * Defines the "Extract" mode for rigid links. One generic input takes an RFEM rigid link, and
 * eight outputs expose its number, type, line and surface numbers, node and line lists, and
 * comment. PerformAutomaticRead writes each field of a Goo_Rigid_Link to the output with the same
 * name.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_RigidLink_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Rigid Link.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        { }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Rigid Link", "Rigid Link", "RFEM Rigid Link", GH_ParamAccess.item);
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            // Outputs follow the order of the assemble inputs, so the two components line up pin
            // for pin.
            unit.RegisterOutputParam(new Param_Integer(), "Rigid Link No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Rigid Link Type", "Type", "Type of rigid link (Value List)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Line 1 No.", "Line 1 No.", "Index number of 1st line for rigid link type \"Line to line\" and \"Line to surface\"", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Line 2 No.", "Line 2 No.", "Index number of 2nd line for rigid link type \"Line to Line\"", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Surface No.", "Surf No.", "Index number of surface for rigid link type \"Line to surface\"", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nodes No.", "Nodes No.", "Index numbers of nodes for rigid link type \"Diaphragm\"", GH_ParamAccess.list);
            unit.RegisterOutputParam(new Param_Integer(), "Lines No.", "Lines No.", "Index numbers of lines for rigid link type \"Diaphragm\"", GH_ParamAccess.list);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
        }
        /// <summary>
        /// Outputs are selected by name, so these strings must match SetOutput. The Specified flags
        /// are not checked, so fields the link's type does not use are still written. After
        /// assembly from empty inputs they hold 0 or an empty array.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Rigid_Link gooObject)
        {
            // Rigid Link
            DA.SetData("Rigid Link No.", gooObject.no);
            // The type goes to its output as the rigid_link_type value stored on the object.
            DA.SetData("Rigid Link Type", gooObject.type);
            DA.SetData("Line 1 No.", gooObject.line1);
            DA.SetData("Line 2 No.", gooObject.line2);
            DA.SetData("Surface No.", gooObject.surface);
            // The node and line arrays fill the two outputs registered with list access in
            // SetOutput.
            DA.SetDataList("Nodes No.", gooObject.nodes);
            DA.SetDataList("Lines No.", gooObject.lines);
            DA.SetData("Comment", gooObject.comment);
        }}
}
