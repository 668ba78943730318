/*
 * Defines the "Extract" mode for openings. One generic input takes an RFEM opening, and five
 * outputs expose its surface, number, boundary line numbers, host surface numbers and comment.
 * PerformAutomaticRead writes the fields of a Goo_Opening to the outputs with matching names.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_Opening_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Opening.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        { }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Opening", "Opening", "RFEM Opening", GH_ParamAccess.item);
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Surface(), "GH Surface", "GH Surface", "", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Opening No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Boundary Lines No.", "Lines No.", "Index numbers of boundary lines as alternative to GH Surface-Input", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "In Surface No.", "Surface No.", "Surface index number the opening should be assigned to", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
        }
        /// <summary>
        /// Outputs are found by name, so these strings must match SetOutput. Each value is written
        /// whether or not its Specified flag is set.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Opening gooObject)
        {
            // Opening
            DA.SetData("Opening No.", gooObject.no);
            // The boundary line and surface arrays each go whole through SetDataList, one output
            // per array.
            DA.SetDataList("Boundary Lines No.", gooObject.boundary_lines);
            DA.SetDataList("In Surface No.", gooObject.surfaces);
            DA.SetData("Comment", gooObject.comment);
        }}
}
