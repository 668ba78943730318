/*
 * Defines the "Extract" mode that reverses node assembly. One unit takes an RFEM node as a generic
 * object and has four outputs: a point, the node number, the mesh refinement number and the
 * comment. PerformAutomaticRead writes the number, mesh refinement and comment fields of a
 * Goo_Node to the outputs with those names.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_Node_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Node.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        { }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Node", "Node", "RFEM Node", GH_ParamAccess.item);
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Point(), "GH Node", "GH Node", "", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Node No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Mesh Refinement", "Mesh", "Optional input for definition of mesh refinements from nodal mesh refinement component", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
        }
        /// <summary>
        /// SetData finds each output by name, so these strings must match SetOutput. The Specified
        /// flags are not read, so a field that was never supplied is written out as the value it
        /// holds, such as 0.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Node gooObject)
        {
            // Node
            DA.SetData("Node No.", gooObject.no);
            DA.SetData("Mesh Refinement", gooObject.mesh_refinement);
            DA.SetData("Comment", gooObject.comment);
        }}
}
