/*
 * Provides the Extract mode of a Grasshopper sub-component for static analysis settings. It takes
 * one settings object and exposes six of its fields as separate outputs: index number, analysis
 * type, exceptional handling flag, maximum iterations, number of load increments and form-finding
 * iterations. registerEvaluationUnits creates and registers a single unit named "Extract", then
 * adds the one generic input and the six outputs to it.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Zennefen.WS.Rfem6.Model;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_StaticAnalysisSettings_Extract : SubComponent
    {
        override public string name()
        {
            return "Extract";
        }

        override public string display_name()
        {
            return "Extract";
        }

        override public void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(this.name(), this.display_name(), "Extract Static Analysis Settings.", null);
            unitManager.RegisterUnit(unit);

            /* create inputs */
            this.SetInput(unit);

            /* create outputs */
            this.SetOutput(unit);
        }

        override public void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Static Analysis Settings", "Static Analysis Settings", "RFEM Static Analysis Settings", GH_ParamAccess.item);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            /* Outputs parameters */
            unit.RegisterOutputParam(new Param_Integer(), "Static Analysis Setting No.", "No.", "Index number", GH_ParamAccess.item);
            // Registered as an integer output for use with a value list, while
            // PerformAutomaticRead passes the analysis_type field as it is.
            unit.RegisterOutputParam(new Param_Integer(), "Analysis Type", "Analysis Type", "Definition of the analysis type (Value List)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Boolean(), "Exceptional Handling", "Except Handl", "Optional setting to remove failing members individually during iterations", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "max Iterations", "max Iter", "Optional setting for maximal amount of iterations", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "max Increments", "max Incr", "Optional setting for amount of load increments", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Formfinding Iterations", "FF Iter", "Optional setting for amount of form finding iterations", GH_ParamAccess.item);
        }

        private static void PerformAutomaticRead(Grasshopper.Kernel.IGH_DataAccess DA, Goo_Static_Analysis_Settings gooObject)
        {
            // SetData finds each output by name, so these strings must match SetOutput exactly.
            // Note that max Increments reads number_of_load_increments and Formfinding Iterations
            // reads number_of_iterations_for_loading_prestress.
            DA.SetData("Static Analysis Setting No.", gooObject.no);
            DA.SetData("Analysis Type", gooObject.analysis_type);
            DA.SetData("Exceptional Handling", gooObject.exceptional_handling_enabled);
            DA.SetData("max Iterations", gooObject.max_number_of_iterations);
            DA.SetData("max Increments", gooObject.number_of_load_increments);
            DA.SetData("Formfinding Iterations", gooObject.number_of_iterations_for_loading_prestress);
        }
    }
}
