/*
 * Defines the Extract mode of a nodal release type component: one generic input and seventeen
 * outputs that mirror the Assemble inputs in name and order. registerEvaluationUnits builds and
 * registers one unit, then attaches the input and outputs to it. The routine at the end copies
 * each field of a Goo_Nodal_Release_Type to the output of the same name, so the output names
 * registered here must stay identical to the ones written there.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_NodalReleaseType_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Nodal Release Type.", null);
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// Accepts any object through a generic parameter; the expected type is implied only by the
        /// routine's Goo_Nodal_Release_Type argument.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Nodal Release Type", "Nodal Release Type", "RFEM Nodal Release Type",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// Outputs use the same names and access as the Assemble inputs, so each field written by
        /// Assemble comes out here under the same name. Unlike the Assemble side, no enum value
        /// lists are attached.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(), "Nodal Release Type No.", "No.",
                "Index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Coordinate system", "CS",
                "Optional coordinate system (\"Local\" or index number of the coordinate system \"1\"=Global)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring x", "u-x",
                "u-x [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring y", "u-y",
                "u-y [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Translational Spring z", "u-z",
                "u-z [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Rotational Restraint x", "φ-x",
                "φ-x [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Rotational Restraint y", "φ-y",
                "φ-y [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Rotational Restraint z", "φ-z",
                "φ-z [N/m] | Free: 0 | Rigid: inf", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity u-x", "NL u-x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity u-y", "NL u-y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity u-z", "NL u-z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity phi-x", "NL phi-x", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity phi-y", "NL phi-y", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nonlinearity phi-z", "NL phi-z", "Optional input for nonlinear behavior (ValueList) - diagram & partial activity not supported",
                GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Local axis system", "Axis type", "Object type the local axis system is reffered to (ValueList)",
                GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Object No.", "Obj No.", "Object number related to the object type",
                GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// Despite its name, this routine writes rather than reads: each SetData call pushes one
        /// field of gooObject to the output with the same registered name. The Specified flags are
        /// not consulted, so unset fields are emitted with their stored values. For example, after
        /// an Assemble with the u-x input unconnected, u-x is emitted as 0.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Nodal_Release_Type gooObject)
        {
            DA.SetData("Nodal Release Type No.", gooObject.no);
            DA.SetData("Coordinate system", gooObject.coordinate_system);
            DA.SetData("Translational Spring x", gooObject.axial_release_n);
            DA.SetData("Translational Spring y", gooObject.axial_release_vy);
            DA.SetData("Translational Spring z", gooObject.axial_release_vz);
            DA.SetData("Rotational Restraint x", gooObject.moment_release_mt);
            DA.SetData("Rotational Restraint y", gooObject.moment_release_my);
            DA.SetData("Rotational Restraint z", gooObject.moment_release_mz);
            // The six nonlinearity fields and the axis object type are enum values passed to
            // integer outputs; they are not cast back to int here.
            DA.SetData("Nonlinearity u-x", gooObject.axial_release_n_nonlinearity);
            DA.SetData("Nonlinearity u-y", gooObject.axial_release_vy_nonlinearity);
            DA.SetData("Nonlinearity u-z", gooObject.axial_release_vz_nonlinearity);
            DA.SetData("Nonlinearity phi-x", gooObject.moment_release_mt_nonlinearity);
            DA.SetData("Nonlinearity phi-y", gooObject.moment_release_my_nonlinearity);
            DA.SetData("Nonlinearity phi-z", gooObject.moment_release_mz_nonlinearity);
            DA.SetData("Local axis system", gooObject.local_axis_system_object_type);
            // Object number and comment close the sequence in the same order as the Assemble
            // unit's inputs 15 and 16.
            DA.SetData("Object No.", gooObject.local_axis_system_reference_object);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
