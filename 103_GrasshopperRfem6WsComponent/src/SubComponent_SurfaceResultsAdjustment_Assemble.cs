/*
 * Builds the Assemble mode for an RFEM surface results adjustment. SetInput registers twelve
 * optional inputs; only the surface numbers use list access. Four integer inputs get value lists
 * from RFEM enums, and SetExtendableMenu is called with input indexes 9 and 11.
 * PerformAutomaticRead reads each input by name into a local default and stores whether the read
 * succeeded in the matching Specified flag. It then writes the values onto a
 * Goo_Surface_Results_Adjustment, casting the integer choices back to their enum types.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Common.Tools;
using Parametric_FEM_Toolbox.UIWidgets;
using Rhino.Geometry;
using System.Collections.Generic;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_SurfaceResultsAdjustment_Assemble : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(
                name(),
                display_name(),
                "Assemble Surface Results Adjustment.",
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
            unit.RegisterInputParam(new Param_Integer(), "Result Adjustment No.", "No.", "Optional index number");

            // This is the only input registered with list access, so one adjustment can be
            // assigned to several surfaces. It is read with GetDataList below.
            unit.RegisterInputParam(new Param_Integer(), "Assigned to Surf. No.", "Surf. No.", "Surface index number the result adjustement is assigned to", GH_ParamAccess.list);

            unit.RegisterInputParam(new Param_Integer(), "Shape", "Shape", "Shape of result adjustment (ValueList)");

            unit.RegisterInputParam(new Param_Number(), "Dimension a / d / d1", "a / d / d1", "Dimension a or d or d1 depending on Shape [m]");

            unit.RegisterInputParam(new Param_Number(), "Dimension b / d2", "b / d2", "Dimension b or d2 depending on Shape [m]");

            unit.RegisterInputParam(new Param_Number(), "Rotation α", "α", "Angular rotation of result adjustment [rad]");

            unit.RegisterInputParam(new Param_Vector(), "Center Position", "Center", "Center position of result adjustment as vector [m]");

            unit.RegisterInputParam(new Param_Integer(), "Adjustment u", "Adj. u", "Adjustment type in u direction (ValueList)");

            unit.RegisterInputParam(new Param_Integer(), "Adjustment v", "Adj. v", "Adjustment type in v direction (ValueList)");

            unit.RegisterInputParam(new Param_Integer(), "Projection Direction", "Project.", "Projection in direction (ValueList)");

            unit.RegisterInputParam(new Param_Vector(), "Projection Vector", "Vector", "Projection vector [m]");

            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");

            // The indexes follow registration order: 2 is Shape, 7 and 8 are Adjustment u and v,
            // and 9 is Projection Direction. Inserting or moving an input shifts these indexes,
            // and a value list then lands on the wrong parameter.
            unit.Inputs[2].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_results_adjustment_shape));
            unit.Inputs[7].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_results_adjustment_adjustment_type_in_direction_u));
            unit.Inputs[8].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_results_adjustment_adjustment_type_in_direction_v));
            unit.Inputs[9].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_results_adjustment_projection_in_direction_type));
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            // Called last, after every input exists. 9 and 11 are the indexes of Projection
            // Direction and Comment, so they also depend on the registration order above.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 9, 11, true, true); 
             
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Surface Results Adjustment", "Surface Results Adjustment", "RFEM Surface Results Adjustment");
        }

        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Surface_Results_Adjustment gooObject)
        {
            #region variable declaration
            // Each local starts at its type's default (0, 0.0, the zero vector, an empty string,
            // an empty list) and keeps it when the matching input has no data. int, double and
            // Vector3d are value types, so copying p, d or vector gives each local its own value.
            int p = new int();
            int _no = p;
            int _shape_enum = p;
            int _adjustment_type_in_direction_u_enum = p;
            int _adjustment_type_in_direction_v_enum = p;
            int _projection_in_direction_type_enum = p;

            double d = new double();
            double _dimension_1 = d;
            double _dimension_2 = d;
            double _angular_rotation = d;

            Vector3d vector = new Vector3d();
            Vector3d _center_position = vector;
            Vector3d _vector_of_projection_in_direction_coordinates = vector;

            string s = string.Empty;
            string _comment = s;

            List<int> _surfaces_list = new List<int>();
            #endregion

            #region read input
            gooObject.noSpecified = DA.GetData("Result Adjustment No.", ref _no);

            // GetDataList returns false when nothing is connected and leaves the list empty. The
            // array assigned below is then empty, not null.
            gooObject.surfacesSpecified = DA.GetDataList("Assigned to Surf. No.", _surfaces_list);

            gooObject.shapeSpecified = DA.GetData("Shape", ref _shape_enum);

            gooObject.dimension_1Specified = DA.GetData("Dimension a / d / d1", ref _dimension_1);

            gooObject.dimension_2Specified = DA.GetData("Dimension b / d2", ref _dimension_2);

            gooObject.angular_rotationSpecified = DA.GetData("Rotation α", ref _angular_rotation);

            gooObject.center_positionSpecified = DA.GetData("Center Position", ref _center_position);

            gooObject.adjustment_type_in_direction_uSpecified = DA.GetData("Adjustment u", ref _adjustment_type_in_direction_u_enum);

            gooObject.adjustment_type_in_direction_vSpecified = DA.GetData("Adjustment v", ref _adjustment_type_in_direction_v_enum);


            gooObject.projection_in_direction_typeSpecified = DA.GetData("Projection Direction", ref _projection_in_direction_type_enum);

            gooObject.vector_of_projection_in_direction_coordinatesSpecified = DA.GetData("Projection Vector", ref _vector_of_projection_in_direction_coordinates);

            gooObject.commentSpecified = DA.GetData("Comment", ref _comment);
            #endregion

            #region assemble object
            gooObject.no = _no;

            gooObject.surfaces = _surfaces_list.ToArray();

            // These are plain casts: the integer from the value list is taken as the enum's
            // underlying value, so 1 becomes the member whose value is 1. With no input, 0 is
            // cast. C# does not check that the number names a defined member.
            gooObject.shape = (surface_results_adjustment_shape)_shape_enum;

            gooObject.dimension_1 = _dimension_1;

            gooObject.dimension_2 = _dimension_2;

            gooObject.angular_rotation = _angular_rotation;

            // Vector3d values are stored as read. With no input, both vector fields stay the zero
            // vector while their flags are false.
            gooObject.center_position = _center_position;

            gooObject.adjustment_type_in_direction_u = (surface_results_adjustment_adjustment_type_in_direction_u)_adjustment_type_in_direction_u_enum;

            gooObject.adjustment_type_in_direction_v = (surface_results_adjustment_adjustment_type_in_direction_v)_adjustment_type_in_direction_v_enum;

            gooObject.projection_in_direction_type = (surface_results_adjustment_projection_in_direction_type)_projection_in_direction_type_enum;

            gooObject.vector_of_projection_in_direction_coordinates = _vector_of_projection_in_direction_coordinates;

            gooObject.comment = _comment;
            #endregion
        }
    }
}
