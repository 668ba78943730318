/*
 * Defines the "Extract" mode for opening loads, the reverse of assembly. One generic input takes
 * the RFEM opening load, and nine outputs expose its numbers, opening list, enum-valued load
 * settings, coordinate system string, magnitude and comment. PerformAutomaticRead writes each
 * field of a Goo_Opening_Load to the output with the matching name, in the same order the assemble
 * side reads them.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_OpeningLoad_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Opening Load.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        { }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Opening Load", "Opening Load", "RFEM Opening Load", GH_ParamAccess.item);
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(), "Opening Load No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Load Case No.", "LC No.", "Load case index number the load is assigned to", GH_ParamAccess.item);
            // Outputs follow the order of the assemble inputs, so the two components line up pin
            // for pin.
            unit.RegisterOutputParam(new Param_Integer(), "Opening No.", "Open No.", "Opening index number the load is assigned to", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Load type", "L-Type", "Load type of the opening load (Value List)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Load distribution", "L-Dis", "Load distribution of the opening load (Value List) Note: Only uniform supported", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Coordinate system", "CS", "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Load direction", "L-Dir", "Load direction of the opening load (Value List)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Load magnitude p", "p", "Load magnitude [N/m²]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
        }
        /// <summary>
        /// SetData and SetDataList select the parameter by name, so these strings must match
        /// SetOutput exactly. The Specified flags are not checked, so defaults such as 0 or an
        /// empty comment are written just like supplied values.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Opening_Load gooObject)
        {
            // Opening Load
            DA.SetData("Opening Load No.", gooObject.no);
            DA.SetData("Load Case No.", gooObject.load_case);
            // The openings array is passed whole through SetDataList; every other output takes a
            // single value.
            DA.SetDataList("Opening No.", gooObject.openings);
            DA.SetData("Load type", gooObject.load_type);
            DA.SetData("Load distribution", gooObject.load_distribution);
            DA.SetData("Coordinate system", gooObject.coordinate_system);
            DA.SetData("Load direction", gooObject.load_direction);
            // The magnitude goes out unchanged, so it keeps the unit given in the input
            // description, N/m².
            DA.SetData("Load magnitude p", gooObject.magnitude);
            DA.SetData("Comment", gooObject.comment);
        }}
}
