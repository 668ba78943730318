/*
 * Provides the Assemble mode for a free polygon load location, a pair of coordinates. The unit is
 * registered and then given two optional numeric inputs and one generic output. The reader copies
 * both numbers into a Goo_Free_Polygon_Load_Load_Location, each with a flag that records whether
 * it was supplied.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_FreePolygonLoadLoadLocation_Assemble : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {
        public override string name() { return "Assemble"; }
        public override string display_name() { return "Assemble"; }

        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(name(),
                display_name(),
                "Assemble Free Polygon Load Load Location.");

            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // The names First Coordinate and Second Coordinate are the lookup keys in the reader
            // and the output names in the Extract mode.
            unit.RegisterInputParam(new Param_Number(), "First Coordinate", "First", "Value for first coordinate", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Second Coordinate", "Second", "Value for second coordinate", GH_ParamAccess.item);
            // Both coordinates are optional. A missing one leaves its flag false and its value at
            // 0.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }

        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Free Polygon Load Load Location", "Free Polygon Load Load Location", "RFEM Free Polygon Load Load Location", GH_ParamAccess.item);
        }

        /// <summary>
        /// Reads the two coordinates by name and stores each one next to GetData's result. Example:
        /// with only First = 2.5 connected, first_coordinate = 2.5 and first_coordinateSpecified =
        /// true, while second_coordinate = 0 and second_coordinateSpecified = false.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Free_Polygon_Load_Load_Location gooObject)
        {
            double first_coordinate = 0; double second_coordinate = 0;
            gooObject.first_coordinateSpecified = DA.GetData<double>("First Coordinate", ref first_coordinate);
            gooObject.second_coordinateSpecified = DA.GetData<double>("Second Coordinate", ref second_coordinate);
            // Both values are assigned even when their flags are false, so 0 alone does not show
            // whether the input was connected.
            gooObject.first_coordinate = first_coordinate; gooObject.second_coordinate = second_coordinate;
        }
    }
}
