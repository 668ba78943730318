/*
 * Splits an RFEM line hinge back into its parts. A single generic input takes the hinge object,
 * and eleven outputs expose its number, assigned surfaces and lines, spring and restraint values,
 * nonlinearity settings and comment. registerEvaluationUnits creates and registers one unit, then
 * fills its input and outputs. The output names mirror the inputs of the assemble component, and
 * PerformAutomaticRead writes to them by those names.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GrasshopperRfem6WsComponent.Properties;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_LineHinge_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Line Hinge.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Line Hinge", "Line Hinge", "RFEM Line Hinge");
        }

        /// <summary>
        /// Outputs use the same names and order as the assemble inputs, so the two components line
        /// up parameter for parameter.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(), "Hinge No.", "No.", "Optional index number");
            unit.RegisterOutputParam(new Param_String(), "Surfaces/Lines No.", "Surf/Li No.", "Assigned to Surfaces and Lines numbers string");
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring X", "u-X", "u-X [N/m] | Free: 0 | Rigid: inf");
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring Y", "u-Y", "u-Y [N/m] | Free: 0 | Rigid: inf");
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring Z", "u-Z", "u-Z [N/m] | Free: 0 | Rigid: inf");
            unit.RegisterOutputParam(new Param_Number(), "Rotational Restraint X", "φ-X", "φ-X [N/m] | Free: 0 | Rigid: inf");
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity x", "Nonlin x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity y", "Nonlin y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity z", "Nonlin z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity φ-x", "Nonlin φ-x", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & Force/Moment diagram not supported");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
        }

        /// <summary>
        /// Every field of the hinge object goes to its output. The Specified flags are not read
        /// here, so a field that was never set still appears with whatever the object holds, such
        /// as 0 or an empty string after assembly from unconnected inputs.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Hinge gooObject)
        {
            // Each name must match one registered in SetOutput exactly, since SetData locates the
            // output by this string.
            DA.SetData("Hinge No.", gooObject.no);
            DA.SetData("Surfaces/Lines No.", gooObject.assigned_to);
            DA.SetData("Translational Spring X", gooObject.translational_release_u_x);
            DA.SetData("Translational Spring Y", gooObject.translational_release_u_y);
            DA.SetData("Translational Spring Z", gooObject.translational_release_u_z);
            DA.SetData("Rotational Restraint X", gooObject.rotational_release_phi_x);
            DA.SetData("Nonlinearity x", gooObject.translational_release_u_x_nonlinearity);
            DA.SetData("Nonlinearity y", gooObject.translational_release_u_y_nonlinearity);
            DA.SetData("Nonlinearity z", gooObject.translational_release_u_z_nonlinearity);
            DA.SetData("Nonlinearity φ-x", gooObject.rotational_release_phi_x_nonlinearity);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
