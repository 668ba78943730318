/*
 * Defines the "Extract" evaluation unit for a line release type, the counterpart of its assembly:
 * one generic input takes the object and ten outputs expose its number, stiffnesses, nonlinearity
 * choices and comment. registerEvaluationUnits registers the unit and attaches the parameters.
 * PerformAutomaticRead copies each field to the output with the same name, so those strings must
 * match the ones registered in SetOutput exactly.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_LineReleaseType_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Line Release Type.");
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }
        public override void OnComponentLoaded()
        { }
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Line Release Type", "Line Release Type", "RFEM Line Release Type");
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            // Names, nicknames and order mirror the assemble unit's inputs, so an assembled
            // release type reads back under the same labels. This includes the "Free: 0 | Rigid:
            // inf" descriptions on the four stiffnesses.
            unit.RegisterOutputParam(new Param_Integer(), "Line Release Type No.", "No.", "Index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring x", "u-x", "u-x [N/m²] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring y", "u-y", "u-y [N/m²] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring z", "u-z", "u-z [N/m²] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Rotational Restraint x", "φ-x", "φ-x [Nm/rad] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity u-x", "NL u-x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity u-y", "NL u-y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity u-z", "NL u-z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity phi-x", "NL phi-x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
        }

        /// <summary>
        /// Values are written without checking their Specified flags, so a field left empty on
        /// assembly still comes out, holding its default such as 0.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Release_Type line_release_type)
        {
            DA.SetData("Line Release Type No.", line_release_type.no);
            DA.SetData("Translational Spring x", line_release_type.translational_release_u_x);
            DA.SetData("Translational Spring y", line_release_type.translational_release_u_y);
            DA.SetData("Translational Spring z", line_release_type.translational_release_u_z);
            DA.SetData("Rotational Restraint x", line_release_type.rotational_release_phi_x);
            // The four nonlinearity fields are passed as their enum values, not as the integers
            // that were cast into them on assembly.
            DA.SetData("Nonlinearity u-x", line_release_type.translational_release_u_x_nonlinearity);
            DA.SetData("Nonlinearity u-y", line_release_type.translational_release_u_y_nonlinearity);
            DA.SetData("Nonlinearity u-z", line_release_type.translational_release_u_z_nonlinearity);
            DA.SetData("Nonlinearity phi-x", line_release_type.rotational_release_phi_x_nonlinearity);
            DA.SetData("Comment", line_release_type.comment);
        }
    }
}
