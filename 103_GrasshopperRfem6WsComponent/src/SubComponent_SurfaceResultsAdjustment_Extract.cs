/*
 * Builds the Extract mode for an RFEM surface results adjustment, the reverse of its Assemble
 * mode. One generic input takes the adjustment, and twelve outputs expose its fields under the
 * same names as the Assemble inputs. PerformAutomaticRead writes each field of a
 * Goo_Surface_Results_Adjustment to its output by name and does not look at the Specified flags.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Common.Tools;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_SurfaceResultsAdjustment_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(
                name(),
                display_name(),
                "Extract Surface Results Adjustment.",
                null);


            unitManager.RegisterUnit(unit);

            this.SetInput(unit);
            this.SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {

        }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Surface Results Adjustment", "Surface Results Adjustment", "RFEM Surface Results Adjustment");

        }

        /// <summary>
        /// Outputs are registered in the same order and with the same names as the Assemble inputs,
        /// so each output lines up with the Assemble input of the same name.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(), "Result Adjustment No.", "No.", "Optional index number");

            unit.RegisterOutputParam(new Param_Integer(), "Assigned to Surf. No.", "Surf. No.", "Surface index number the result adjustement is assigned to");

            unit.RegisterOutputParam(new Param_Integer(), "Shape", "Shape", "Shape of result adjustment (ValueList)");

            unit.RegisterOutputParam(new Param_Number(), "Dimension a / d / d1", "a / d / d1", "Dimension a or d or d1 depending on Shape [m]");

            unit.RegisterOutputParam(new Param_Number(), "Dimension b / d2", "b / d2", "Dimension b or d2 depending on Shape [m]");

            unit.RegisterOutputParam(new Param_Number(), "Rotation α", "α", "Angular rotation of result adjustment [rad]");

            unit.RegisterOutputParam(new Param_Vector(), "Center Position", "Center", "Center position of result adjustment as vector [m]");

            unit.RegisterOutputParam(new Param_Integer(), "Adjustment u", "Adj. u", "Adjustment type in u direction (ValueList)");

            unit.RegisterOutputParam(new Param_Integer(), "Adjustment v", "Adj. v", "Adjustment type in v direction (ValueList)");

            unit.RegisterOutputParam(new Param_Integer(), "Projection Direction", "Project.", "Projection in direction (ValueList)");

            unit.RegisterOutputParam(new Param_Vector(), "Projection Vector", "Vector", "Projection vector [m]");

            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");

        }

        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Surface_Results_Adjustment gooObject)
        {
            #region output assignment
            // Each name must equal the first name given to RegisterOutputParam in SetOutput.
            DA.SetData("Result Adjustment No.", gooObject.no);
            // The surface numbers are an array and go out through SetDataList, one item per
            // surface. Every other field goes out as a single item.
            DA.SetDataList("Assigned to Surf. No.", gooObject.surfaces);
            // Enum fields are passed as enum values here; only Assemble converts between integers
            // and enums.
            DA.SetData("Shape", gooObject.shape);
            DA.SetData("Dimension a / d / d1", gooObject.dimension_1);
            DA.SetData("Dimension b / d2", gooObject.dimension_2);
            DA.SetData("Rotation α", gooObject.angular_rotation);
            // Vectors are output even when no center or projection vector was given, because
            // Assemble leaves them at the zero vector in that case.
            DA.SetData("Center Position", gooObject.center_position);
            DA.SetData("Adjustment u", gooObject.adjustment_type_in_direction_u);
            DA.SetData("Adjustment v", gooObject.adjustment_type_in_direction_v);
            DA.SetData("Projection Direction", gooObject.projection_in_direction_type);
            DA.SetData("Projection Vector", gooObject.vector_of_projection_in_direction_coordinates);
            DA.SetData("Comment", gooObject.comment);
            #endregion
        }
    }
}
