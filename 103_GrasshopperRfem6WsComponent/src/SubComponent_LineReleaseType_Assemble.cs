/*
 * Defines the "Assemble" evaluation unit for a line release type, with ten optional inputs and one
 * generic output. The inputs cover three translational springs, one rotational restraint, a
 * nonlinearity choice for each of those four, and a comment. registerEvaluationUnits creates and
 * registers the unit, then SetInput and SetOutput attach the parameters. SetInput also binds enum
 * value lists to the four nonlinearity inputs by position and builds an extendable "More" menu on
 * the unit. PerformAutomaticRead fills a Goo_Line_Release_Type by looking each input up by name,
 * storing the value together with a Specified flag that records whether data arrived.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_LineReleaseType_Assemble : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Line Release Type.");
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }
        public override void OnComponentLoaded()
        { }
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Line Release Type No.", "No.", "Index number", GH_ParamAccess.item);
            // The descriptions give 0 as free and infinity as rigid for each stiffness; a double
            // can carry an infinite value, so both ends fit this Param_Number.
            unit.RegisterInputParam(new Param_Number(), "Translational Spring x", "u-x", "u-x [N/m²] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Translational Spring y", "u-y", "u-y [N/m²] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Translational Spring z", "u-z", "u-z [N/m²] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Rotational Restraint x", "φ-x", "φ-x [Nm/rad] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity u-x", "NL u-x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity u-y", "NL u-y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity u-z", "NL u-z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nonlinearity phi-x", "NL phi-x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);

            // Indices 5 to 8 are the four nonlinearity inputs in registration order (u-x, u-y,
            // u-z, phi-x). Each gets the enum of its own degree of freedom, so reordering the
            // registrations above would pair lists with the wrong inputs.
            unit.Inputs[5].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.line_release_type_translational_release_u_x_nonlinearity));
            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.line_release_type_translational_release_u_y_nonlinearity));
            unit.Inputs[7].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.line_release_type_translational_release_u_z_nonlinearity));
            unit.Inputs[8].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.line_release_type_rotational_release_phi_x_nonlinearity));

            // Every input is made optional before the menu is built, so the unit runs with any
            // subset of them connected.
            unit.Inputs.ForEach(i => { i.Parameter.Optional = true; });

            // The extendable "More" menu is set up last, once every input has been registered and
            // made optional.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 5, 9, true, true);
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Line Release Type", "Line Release Type", "RFEM Line Release Type");
        }

        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Release_Type line_release_type)
        {
            // Each local keeps its default when its input is empty: 0 for the numbers and "" for
            // the comment.
            int no = default;
            double translational_release_u_x = default;
            double translational_release_u_y = default;
            double translational_release_u_z = default;
            double rotational_release_phi_x = default;
            int translational_release_u_x_nonlinearity = default;
            int translational_release_u_y_nonlinearity = default;
            int translational_release_u_z_nonlinearity = default;
            int rotational_release_phi_x_nonlinearity = default;
            string comment = "";

            // GetData returns true only when the input delivered a value. That result is the
            // Specified flag, which is the only way to tell an empty input from a real 0
            // stiffness.
            line_release_type.noSpecified = DA.GetData("Line Release Type No.", ref no);
            line_release_type.translational_release_u_xSpecified = DA.GetData("Translational Spring x", ref translational_release_u_x);
            line_release_type.translational_release_u_ySpecified = DA.GetData("Translational Spring y", ref translational_release_u_y);
            line_release_type.translational_release_u_zSpecified = DA.GetData("Translational Spring z", ref translational_release_u_z);
            line_release_type.rotational_release_phi_xSpecified = DA.GetData("Rotational Restraint x", ref rotational_release_phi_x);
            line_release_type.translational_release_u_x_nonlinearitySpecified = DA.GetData("Nonlinearity u-x", ref translational_release_u_x_nonlinearity);
            line_release_type.translational_release_u_y_nonlinearitySpecified = DA.GetData("Nonlinearity u-y", ref translational_release_u_y_nonlinearity);
            line_release_type.translational_release_u_z_nonlinearitySpecified = DA.GetData("Nonlinearity u-z", ref translational_release_u_z_nonlinearity);
            line_release_type.rotational_release_phi_x_nonlinearitySpecified = DA.GetData("Nonlinearity phi-x", ref rotational_release_phi_x_nonlinearity);
            line_release_type.commentSpecified = DA.GetData("Comment", ref comment);

            line_release_type.no = no;
            line_release_type.translational_release_u_x = translational_release_u_x;
            line_release_type.translational_release_u_y = translational_release_u_y;
            line_release_type.translational_release_u_z = translational_release_u_z;
            line_release_type.rotational_release_phi_x = rotational_release_phi_x;
            // Each nonlinearity integer is cast unchecked to its own enum type. An empty input
            // gives the member with value 0 and a false Specified flag, and an input of 3 becomes
            // whichever member has underlying value 3, even if none is defined.
            line_release_type.translational_release_u_x_nonlinearity = (Zennefen.WS.Rfem6.Model.line_release_type_translational_release_u_x_nonlinearity)translational_release_u_x_nonlinearity;
            line_release_type.translational_release_u_y_nonlinearity = (Zennefen.WS.Rfem6.Model.line_release_type_translational_release_u_y_nonlinearity)translational_release_u_y_nonlinearity;
            line_release_type.translational_release_u_z_nonlinearity = (Zennefen.WS.Rfem6.Model.line_release_type_translational_release_u_z_nonlinearity)translational_release_u_z_nonlinearity;
            line_release_type.rotational_release_phi_x_nonlinearity = (Zennefen.WS.Rfem6.Model.line_release_type_rotational_release_phi_x_nonlinearity)rotational_release_phi_x_nonlinearity;
            line_release_type.comment = comment;
        }
    }
}
