/*
 * Defines two sub-components that convert between Grasshopper parameters and a line support
 * object. Assemble registers one evaluation unit with 21 optional inputs and a single generic
 * output. Extract registers the reverse: one generic input and 21 outputs with the same names. In
 * both classes, registerEvaluationUnits creates the unit, registers it with the manager, then adds
 * inputs before outputs, so any positional index used afterwards follows the order of
 * registration. Each PerformAutomaticRead moves values between DA and a Goo_Line_Support purely by
 * parameter-name string, so the names in SetInput/SetOutput and in these reads must match
 * character for character, including β, φ and µ.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using System;
using Parametric_FEM_Toolbox.UIWidgets;
using Grasshopper.Kernel.Parameters;
using System.Collections.Generic;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Assemble data
    /// </summary>
    public class SubComponent_LineSupport_Assemble : SubComponent
    {
        /// <summary>
        /// Passed as the unit name in registerEvaluationUnits; this and display_name return the
        /// same text.
        /// </summary>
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
            // EvaluationUnit
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Line Support.");
            // The unit is registered with the manager first, and the same object is then filled by
            // SetInput and SetOutput.
            unitManager.RegisterUnit(unit);

            // inputs
            SetInput(unit);

            // outputs
            SetOutput(unit);
        }

        /// <summary>
        /// Empty override: nothing extra is set up when the component loads.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// Registration order is significant because the value lists and the extendable menu below
        /// address inputs by index: 0 is "GH Line", 3 is "Coordinate System", 11 to 16 are the six
        /// nonlinearity inputs and 20 is "Comment".
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Curve(), "GH Line", "GH Line", "");
            unit.RegisterInputParam(new Param_Integer(), "Support No.", "No.", "Optional index number");
            // The only list-access input; every other input is read as a single item.
            unit.RegisterInputParam(new Param_Integer(), "Lines No.", "Lines No.", "Index numbers of lines as alternative to GH Line-Input", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Coordinate System", "CS", "Type of coordinate system: Local or Global (Value List)");
            // β is taken as a plain number and copied to the object without any conversion in this
            // file.
            unit.RegisterInputParam(new Param_Number(), "x Axis Rotation β", "β", "Optional rotation about the x-axis. Only possible in combination with local coordinate system");
            // The "Free: 0 | Rigid: inf" text is only a description; PerformAutomaticRead copies
            // the number onto the object unchanged.
            unit.RegisterInputParam(new Param_Number(), "Translational Spring X", "u-X", "u-X [N/m²] | Free: 0 | Rigid: inf");
            unit.RegisterInputParam(new Param_Number(), "Translational Spring Y", "u-Y", "u-Y [N/m²] | Free: 0 | Rigid: inf");
            unit.RegisterInputParam(new Param_Number(), "Translational Spring Z", "u-Z", "u-Z [N/m²] | Free: 0 | Rigid: inf");
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint X", "φ-X", "φ-X [Nm/rad/m] | Free: 0 | Rigid: inf");
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint Y", "φ-Y", "φ-Y [Nm/rad/m] | Free: 0 | Rigid: inf");
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint Z", "φ-Z", "φ-Z [Nm/rad/m] | Free: 0 | Rigid: inf");
            // These six integer inputs get enum value lists below and are cast to the matching
            // nonlinearity enum types in PerformAutomaticRead.
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity X", "Nonlin X", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity Y", "Nonlin Y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity Z", "Nonlin Z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity φ-X", "Nonlin φ-X", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity φ-Y", "Nonlin φ-Y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity φ-Z", "Nonlin φ-Z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterInputParam(new Param_Number(), "Friction coefficient X", "µX", "Optional input for nonlinearity friction for u-X");
            unit.RegisterInputParam(new Param_Number(), "Friction coefficient Y", "µY", "Optional input for nonlinearity friction for u-Y");
            unit.RegisterInputParam(new Param_Number(), "Friction coefficient Z", "µZ", "Optional input for nonlinearity friction for u-Z");
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");

            //valuelists
            unit.Inputs[3].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_support_coordinate_system));
            // Indices 11 to 16 follow the registration order: X, Y and Z springs, then the φ-X,
            // φ-Y and φ-Z restraints, each with its own enum type.
            unit.Inputs[11].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_support_spring_x_nonlinearity));
            unit.Inputs[12].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_support_spring_y_nonlinearity));
            unit.Inputs[13].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_support_spring_z_nonlinearity));
            unit.Inputs[14].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_support_rotational_restraint_x_nonlinearity));
            unit.Inputs[15].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_support_rotational_restraint_y_nonlinearity));
            unit.Inputs[16].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_support_rotational_restraint_z_nonlinearity));
            // Every input is optional, so the component runs with any subset connected; an
            // unconnected input yields a false Specified flag in PerformAutomaticRead.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            // The bounds 11 and 20 cover the last ten inputs: six nonlinearities, three friction
            // coefficients and the comment.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 11, 20);
        }

        /// <summary>
        /// The single generic output carries the assembled line support object.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Line Support", "Line Support", "RFEM Line Support");
        }

        /// <summary>
        /// Reads each named input into a local, stores whether the read succeeded in the matching
        /// Specified flag, then copies all locals onto the object. Values are assigned even when
        /// their flag is false; in that case they carry the local defaults: 0, 0.0, an empty
        /// string, or an empty lines array.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Support gooObject)
        {
            // new int() and new double() give 0 and 0.0; these are the values written to the
            // object for any input that is missing.
            int i_no = new int();
            int i_coordinateSystem = new int();
            int i_xNonlinearity = new int();
            int i_yNonlinearity = new int();
            int i_zNonlinearity = new int();
            int i_fixXNonlinearity = new int();
            int i_fixYNonlinearity = new int();
            int i_fixZNonlinearity = new int();
            double d_xAxisRotation = new double();
            double d_translationalSpringX = new double();
            double d_translationalSpringY = new double();
            double d_translationalSpringZ = new double();
            double d_rotationalRestraintX = new double();
            double d_rotationalRestraintY = new double();
            double d_rotationalRestraintZ = new double();
            double d_frictionCoefficientX = new double();
            double d_frictionCoefficientY = new double();
            double d_frictionCoefficientZ = new double();
            string s_comment = string.Empty;
            // GetDataList fills this list; it stays empty when nothing is connected, and the
            // object then gets a zero-length array.
            List<int> i_linesList = new List<int>();

            // GetData returns false when no value arrives, and that boolean becomes the Specified
            // flag.
            gooObject.noSpecified = DA.GetData("Support No.", ref i_no);
            gooObject.linesSpecified = DA.GetDataList("Lines No.", i_linesList);
            gooObject.coordinate_systemSpecified = DA.GetData("Coordinate System", ref i_coordinateSystem);
            gooObject.x_axis_rotationSpecified = DA.GetData("x Axis Rotation β", ref d_xAxisRotation);
            gooObject.spring_xSpecified = DA.GetData("Translational Spring X", ref d_translationalSpringX);
            gooObject.spring_ySpecified = DA.GetData("Translational Spring Y", ref d_translationalSpringY);
            gooObject.spring_zSpecified = DA.GetData("Translational Spring Z", ref d_translationalSpringZ);
            gooObject.rotational_restraint_xSpecified = DA.GetData("Rotational Restraint X", ref d_rotationalRestraintX);
            gooObject.rotational_restraint_ySpecified = DA.GetData("Rotational Restraint Y", ref d_rotationalRestraintY);
            gooObject.rotational_restraint_zSpecified = DA.GetData("Rotational Restraint Z", ref d_rotationalRestraintZ);
            gooObject.spring_x_nonlinearitySpecified = DA.GetData("Nonlinearity X", ref i_xNonlinearity);
            gooObject.spring_y_nonlinearitySpecified = DA.GetData("Nonlinearity Y", ref i_yNonlinearity);
            gooObject.spring_z_nonlinearitySpecified = DA.GetData("Nonlinearity Z", ref i_zNonlinearity);
            gooObject.rotational_restraint_x_nonlinearitySpecified = DA.GetData("Nonlinearity φ-X", ref i_fixXNonlinearity);
            gooObject.rotational_restraint_y_nonlinearitySpecified = DA.GetData("Nonlinearity φ-Y", ref i_fixYNonlinearity);
            gooObject.rotational_restraint_z_nonlinearitySpecified = DA.GetData("Nonlinearity φ-Z", ref i_fixZNonlinearity);
            gooObject.friction_coefficient_xSpecified = DA.GetData("Friction coefficient X", ref d_frictionCoefficientX);
            gooObject.friction_coefficient_ySpecified = DA.GetData("Friction coefficient Y", ref d_frictionCoefficientY);
            gooObject.friction_coefficient_zSpecified = DA.GetData("Friction coefficient Z", ref d_frictionCoefficientZ);
            gooObject.commentSpecified = DA.GetData("Comment", ref s_comment);

            // The copy phase runs after all reads and assigns unconditionally, so consumers can
            // tell a real 0 from a missing input only through the Specified flags.
            gooObject.no = i_no;
            gooObject.lines = i_linesList.ToArray();
            // The value-list integer is cast straight to the enum; with no input it is 0, which
            // becomes the enum value 0.
            gooObject.coordinate_system = (line_support_coordinate_system)i_coordinateSystem;
            gooObject.x_axis_rotation = d_xAxisRotation;
            gooObject.spring_x = d_translationalSpringX;
            gooObject.spring_y = d_translationalSpringY;
            gooObject.spring_z = d_translationalSpringZ;
            gooObject.rotational_restraint_x = d_rotationalRestraintX;
            gooObject.rotational_restraint_y = d_rotationalRestraintY;
            gooObject.rotational_restraint_z = d_rotationalRestraintZ;
            // The same cast is applied per axis, each with its own enum type and tied to its own
            // input name, so the X/Y/Z order here must match the names read above.
            gooObject.spring_x_nonlinearity = (line_support_spring_x_nonlinearity)i_xNonlinearity;
            gooObject.spring_y_nonlinearity = (line_support_spring_y_nonlinearity)i_yNonlinearity;
            gooObject.spring_z_nonlinearity = (line_support_spring_z_nonlinearity)i_zNonlinearity;
            gooObject.rotational_restraint_x_nonlinearity = (line_support_rotational_restraint_x_nonlinearity)i_fixXNonlinearity;
            gooObject.rotational_restraint_y_nonlinearity = (line_support_rotational_restraint_y_nonlinearity)i_fixYNonlinearity;
            gooObject.rotational_restraint_z_nonlinearity = (line_support_rotational_restraint_z_nonlinearity)i_fixZNonlinearity;
            gooObject.friction_coefficient_x = d_frictionCoefficientX;
            gooObject.friction_coefficient_y = d_frictionCoefficientY;
            gooObject.friction_coefficient_z = d_frictionCoefficientZ;
            gooObject.comment = s_comment;
        }
    }
    /// <summary>
    /// Extract data
    /// </summary>
    public class SubComponent_LineSupport_Extract : SubComponent
    {
        /// <summary>
        /// Same naming pattern as Assemble, returning "Extract" for both name and display name.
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
            // EvaluationUnit
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Line Support.");
            // As in Assemble, the unit is registered first and then receives its input and output
            // parameters.
            unitManager.RegisterUnit(unit);

            // inputs
            SetInput(unit);

            // outputs
            SetOutput(unit);
        }

        /// <summary>
        /// Empty override: no setup is needed when the component loads.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// The single generic input receives the line support object to be split into its fields.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Line Support", "Line Support", "RFEM Line Support");
        }

        /// <summary>
        /// Output names mirror the Assemble inputs one to one and in the same order, so
        /// PerformAutomaticRead can write each field under the name it was read from.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Curve(), "GH Line", "GH Line", "");
            unit.RegisterOutputParam(new Param_Integer(), "Support No.", "No.", "Optional index number");
            unit.RegisterOutputParam(new Param_Integer(), "Lines No.", "Lines No.", "Index numbers of lines as alternative to GH Line-Input");
            unit.RegisterOutputParam(new Param_Integer(), "Coordinate System", "CS", "Type of coordinate system: Local or Global (Value List)");
            unit.RegisterOutputParam(new Param_Number(), "x Axis Rotation β", "β", "Optional rotation about the x-axis. Only possible in combination with local coordinate system");
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring X", "u-X", "u-X [N/m²] | Free: 0 | Rigid: inf");
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring Y", "u-Y", "u-Y [N/m²] | Free: 0 | Rigid: inf");
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring Z", "u-Z", "u-Z [N/m²] | Free: 0 | Rigid: inf");
            unit.RegisterOutputParam(new Param_Number(), "Rotational Restraint X", "φ-X", "φ-X [Nm/rad/m] | Free: 0 | Rigid: inf");
            unit.RegisterOutputParam(new Param_Number(), "Rotational Restraint Y", "φ-Y", "φ-Y [Nm/rad/m] | Free: 0 | Rigid: inf");
            unit.RegisterOutputParam(new Param_Number(), "Rotational Restraint Z", "φ-Z", "φ-Z [Nm/rad/m] | Free: 0 | Rigid: inf");
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity X", "Nonlin X", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity Y", "Nonlin Y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity Z", "Nonlin Z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity φ-X", "Nonlin φ-X", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity φ-Y", "Nonlin φ-Y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity φ-Z", "Nonlin φ-Z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterOutputParam(new Param_Number(), "Friction coefficient X", "µX", "Optional input for nonlinearity friction for u-X");
            unit.RegisterOutputParam(new Param_Number(), "Friction coefficient Y", "µY", "Optional input for nonlinearity friction for u-Y");
            unit.RegisterOutputParam(new Param_Number(), "Friction coefficient Z", "µZ", "Optional input for nonlinearity friction for u-Z");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
        }

        /// <summary>
        /// The reverse of the Assemble read: writes each goo field to the output of the same name.
        /// It checks no Specified flags, so fields that were never specified come out as their
        /// stored values, for example 0.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Support gooObject)
        {
            DA.SetData("Support No.", gooObject.no);
            // Writes the lines array as a list, one item per line number.
            DA.SetDataList("Lines No.", gooObject.lines);
            // Enum values are handed straight to SetData, and their outputs are registered as
            // Param_Integer.
            DA.SetData("Coordinate System", gooObject.coordinate_system);
            DA.SetData("x Axis Rotation β", gooObject.x_axis_rotation);
            DA.SetData("Translational Spring X", gooObject.spring_x);
            DA.SetData("Translational Spring Y", gooObject.spring_y);
            DA.SetData("Translational Spring Z", gooObject.spring_z);
            DA.SetData("Rotational Restraint X", gooObject.rotational_restraint_x);
            DA.SetData("Rotational Restraint Y", gooObject.rotational_restraint_y);
            DA.SetData("Rotational Restraint Z", gooObject.rotational_restraint_z);
            DA.SetData("Nonlinearity X", gooObject.spring_x_nonlinearity);
            DA.SetData("Nonlinearity Y", gooObject.spring_y_nonlinearity);
            DA.SetData("Nonlinearity Z", gooObject.spring_z_nonlinearity);
            DA.SetData("Nonlinearity φ-X", gooObject.rotational_restraint_x_nonlinearity);
            DA.SetData("Nonlinearity φ-Y", gooObject.rotational_restraint_y_nonlinearity);
            DA.SetData("Nonlinearity φ-Z", gooObject.rotational_restraint_z_nonlinearity);
            DA.SetData("Friction coefficient X", gooObject.friction_coefficient_x);
            DA.SetData("Friction coefficient Y", gooObject.friction_coefficient_y);
            DA.SetData("Friction coefficient Z", gooObject.friction_coefficient_z);
            // Writes the comment as stored, which is an empty string when Assemble received no
            // comment.
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
