/*
 * Provides the Extract mode for a free polygon load location. One generic input carries the
 * location, and two numeric outputs return its first and second coordinate. The unit is registered
 * and then filled, and the reader writes both coordinates to outputs named like the Assemble
 * inputs.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_FreePolygonLoadLoadLocation_Extract : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {
        public override string name() { return "Extract"; }
        public override string display_name() { return "Extract"; }

        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(name(),
                display_name(),
                "Extract Free Polygon Load Load Location.");

            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // A generic parameter places no type limit here. The reader works on a
            // Goo_Free_Polygon_Load_Load_Location.
            unit.RegisterInputParam(new Param_GenericObject(), "Free Polygon Load Load Location", "Free Polygon Load Load Location", "RFEM Free Polygon Load Load Location", GH_ParamAccess.item);
        }

        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // These output names are the keys SetData uses below and match the Assemble inputs.
            unit.RegisterOutputParam(new Param_Number(), "First Coordinate", "First", "Value for first coordinate", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Second Coordinate", "Second", "Value for second coordinate", GH_ParamAccess.item);
        }

        /// <summary>
        /// Writes both coordinates without checking their Specified flags. A coordinate that was
        /// never supplied therefore outputs 0 rather than nothing.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Free_Polygon_Load_Load_Location gooObject)
        {
            DA.SetData("First Coordinate", gooObject.first_coordinate);
            DA.SetData("Second Coordinate", gooObject.second_coordinate);
        }
    }
}
