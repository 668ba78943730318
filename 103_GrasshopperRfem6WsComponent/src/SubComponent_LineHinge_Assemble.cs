/*
 * Builds an RFEM line hinge from Grasshopper inputs. One evaluation unit holds eleven optional
 * inputs: the hinge number, the assigned surfaces and lines, three translational springs, one
 * rotational restraint, four nonlinearity choices and a comment. It also holds one generic output
 * for the hinge object. registerEvaluationUnits creates and registers the unit, then SetInput and
 * SetOutput fill it. PerformAutomaticRead copies each input into a Goo_Line_Hinge by parameter
 * name, so the names registered in SetInput and the names read there must stay identical.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GrasshopperRfem6WsComponent.Properties;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_LineHinge_Assemble : SubComponent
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
            // The unit is registered with the manager before its parameters are added, and
            // SetInput and SetOutput then fill that same object.
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Line Hinge.", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        /// <summary>
        /// Nothing is prepared when the component loads; all setup happens in
        /// registerEvaluationUnits.
        /// </summary>
        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// The registration order is fixed, because the enum lists and the extendable menu below
        /// address inputs by position: index 0 is the hinge number, 6 to 9 are the nonlinearity
        /// inputs and 10 is the comment.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Hinge No.", "No.", "Optional index number");
            unit.RegisterInputParam(new Param_String(), "Surfaces/Lines No.", "Surf/Li No.", "Assigned to Surfaces and Lines numbers string");
            unit.RegisterInputParam(new Param_Number(), "Translational Spring X", "u-X", "u-X [N/m] | Free: 0 | Rigid: inf");
            unit.RegisterInputParam(new Param_Number(), "Translational Spring Y", "u-Y", "u-Y [N/m] | Free: 0 | Rigid: inf");
            unit.RegisterInputParam(new Param_Number(), "Translational Spring Z", "u-Z", "u-Z [N/m] | Free: 0 | Rigid: inf");
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint X", "φ-X", "φ-X [N/m] | Free: 0 | Rigid: inf");
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity x", "Nonlin x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity y", "Nonlin y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity z", "Nonlin z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported");
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity φ-x", "Nonlin φ-x", "Optional input for nonlinear behavior (ValueList) - diagram, partial activity & Force/Moment diagram not supported");
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");
            // Each nonlinearity input gets the members of its own enum as choices, so inserting an
            // input before index 6 would attach these lists to the wrong parameters.
            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_hinge_translational_release_u_x_nonlinearity));
            unit.Inputs[7].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_hinge_translational_release_u_y_nonlinearity));
            unit.Inputs[8].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_hinge_translational_release_u_z_nonlinearity));
            unit.Inputs[9].EnumInput = UtilitiesHelper.GetEnumValues(typeof(line_hinge_rotational_release_phi_x_nonlinearity));
            // Every input is made optional, even the hinge number and the assigned lines, so the
            // component accepts any subset of inputs and records the missing ones in the Specified
            // flags.
            unit.Inputs.ForEach((i) => { i.Parameter.Optional = true; });
            // Positions 6 and 10 bound the four nonlinearity inputs and the comment in the list
            // registered above.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 6, 10, true, true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Line Hinge", "Line Hinge", "RFEM Line Hinge");
        }

        /// <summary>
        /// Each GetData call returns whether a value arrived, and that result goes into the
        /// matching Specified flag. The values are assigned afterwards from locals that start at 0
        /// or an empty string, so an unconnected spring X gives translational_release_u_x = 0 with
        /// its flag false.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Hinge gooObject)
        {
            int noVar = 0;
            int translational_release_u_x_nonlinearityVar = 0;
            int translational_release_u_y_nonlinearityVar = 0;
            int translational_release_u_z_nonlinearityVar = 0;
            int rotational_release_phi_x_nonlinearityVar = 0;
            double translational_release_u_xVar = 0;
            double translational_release_u_yVar = 0;
            double translational_release_u_zVar = 0;
            double rotational_release_phi_xVar = 0;
            string assigned_toVar = string.Empty;
            string commentVar = string.Empty;
            gooObject.noSpecified = DA.GetData("Hinge No.", ref noVar);
            gooObject.assigned_toSpecified = DA.GetData("Surfaces/Lines No.", ref assigned_toVar);
            gooObject.translational_release_u_xSpecified = DA.GetData("Translational Spring X", ref translational_release_u_xVar);
            gooObject.translational_release_u_ySpecified = DA.GetData("Translational Spring Y", ref translational_release_u_yVar);
            gooObject.translational_release_u_zSpecified = DA.GetData("Translational Spring Z", ref translational_release_u_zVar);
            gooObject.rotational_release_phi_xSpecified = DA.GetData("Rotational Restraint X", ref rotational_release_phi_xVar);
            gooObject.translational_release_u_x_nonlinearitySpecified = DA.GetData("Nonlinearity x", ref translational_release_u_x_nonlinearityVar);
            gooObject.translational_release_u_y_nonlinearitySpecified = DA.GetData("Nonlinearity y", ref translational_release_u_y_nonlinearityVar);
            gooObject.translational_release_u_z_nonlinearitySpecified = DA.GetData("Nonlinearity z", ref translational_release_u_z_nonlinearityVar);
            gooObject.rotational_release_phi_x_nonlinearitySpecified = DA.GetData("Nonlinearity φ-x", ref rotational_release_phi_x_nonlinearityVar);
            gooObject.commentSpecified = DA.GetData("Comment", ref commentVar);
            gooObject.no = noVar;
            gooObject.assigned_to = assigned_toVar;
            gooObject.translational_release_u_x = translational_release_u_xVar;
            gooObject.translational_release_u_y = translational_release_u_yVar;
            gooObject.translational_release_u_z = translational_release_u_zVar;
            gooObject.rotational_release_phi_x = rotational_release_phi_xVar;
            // The integers become enum values by a plain cast: an input of 2 becomes the member
            // with underlying value 2, and an unconnected input becomes the member with value 0.
            gooObject.translational_release_u_x_nonlinearity = (line_hinge_translational_release_u_x_nonlinearity)translational_release_u_x_nonlinearityVar;
            gooObject.translational_release_u_y_nonlinearity = (line_hinge_translational_release_u_y_nonlinearity)translational_release_u_y_nonlinearityVar;
            gooObject.translational_release_u_z_nonlinearity = (line_hinge_translational_release_u_z_nonlinearity)translational_release_u_z_nonlinearityVar;
            gooObject.rotational_release_phi_x_nonlinearity = (line_hinge_rotational_release_phi_x_nonlinearity)rotational_release_phi_x_nonlinearityVar;
            gooObject.comment = commentVar;
        }
    }
}
