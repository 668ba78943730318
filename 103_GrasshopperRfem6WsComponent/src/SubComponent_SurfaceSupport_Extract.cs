/*
 * Exposes the fields of one surface support object on separate Grasshopper outputs in the
 * component's "Extract" mode, reversing the assemble mode. Its fifteen outputs repeat the assemble
 * inputs' names, nicknames and order, so values line up socket for socket. PerformAutomaticRead
 * writes each field to the output of the same name, with the surface list going out through
 * SetDataList. The *Specified flags are not consulted, so each output shows whatever value the
 * object holds, including the default of a field that was never set.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_SurfaceSupport_Extract : SubComponent
    {
        public override string name() => "Extract";

        public override string display_name() => "Extract";

        /// <summary>
        /// Creates the unit, registers it, and then adds its one input and fifteen outputs in that
        /// order.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new(name(), display_name(), $"Extract Surface Support.", null);
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        /// <summary>
        /// No load-time work is needed for this mode.
        /// </summary>
        public override void OnComponentLoaded() { }

        /// <summary>
        /// The single input is a generic object, which PerformAutomaticRead receives as
        /// Goo_Surface_Support.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(),
                "Surface Support",
                "Surface Support",
                "RFEM Surface Support",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// The output order here mirrors the input order of the assemble mode. Nonlinearity is
        /// index 7, and the σz- and σz+ groups follow it.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(),
                "Support No.",
                "No.",
                "Optional index number",
                GH_ParamAccess.item);

            // This is registered with list access, and PerformAutomaticRead fills it with
            // SetDataList.
            unit.RegisterOutputParam(new Param_Integer(),
                "Surfaces No.",
                "Surf No.",
                "Index numbers of surfaces",
                GH_ParamAccess.list);

            // Values are passed through unchanged, so infinity for a rigid spring comes out as
            // infinity.
            unit.RegisterOutputParam(new Param_Number(),
                "Translational Spring X",
                "u-X",
                "u-X [N/m^3] | Free: 0 | Rigid: inf",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Translational Spring Y",
                "u-Y",
                "u-Y [N/m^3] | Free: 0 | Rigid: inf",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Translational Spring Z",
                "u-Z",
                "u-Z [N/m^3] | Free: 0 | Rigid: inf",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Shear XZ",
                "v-XZ",
                "v-XZ [N/m] | Free: 0 | Rigid: inf",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Shear YZ",
                "v-YZ",
                "v-YZ [N/m] | Free: 0 | Rigid: inf",
                GH_ParamAccess.item);

            // This integer socket receives the object's nonlinearity enum value directly from
            // PerformAutomaticRead.
            unit.RegisterOutputParam(new Param_Integer(),
                "Nonlinearity",
                "Nonlin",
                "Nonlinearity for uz (Value List)",
                GH_ParamAccess.item);

            // The description still reads as an input, because it repeats the wording of the
            // assemble input.
            unit.RegisterOutputParam(new Param_Integer(),
                "Nonlinearity Type (σz-)",
                "N-type (σz-)",
                "Optional input for Nonlinearity \"Failure if negative ..\" (Value List). Following 2 inputs refer to same Nonlinearity tpye.",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Contact Stress σz-",
                "σz-",
                "Optional input if \"Yielding from contact stress..\" has been selected [N/m2]",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Friction μz (σz-)",
                "μz (σz-)",
                "Optional input if \"Friction in plane xy\" has been selected",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Integer(),
                "Nonlinearity Type (σz+)",
                "N-type (σz+)",
                "Optional input for Nonlinearity \"Failure if positve ..\" (Value List). Following 2 inputs refer to same Nonlinearity tpye.",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Contact Stress σz+",
                "σz+",
                "Optional input if \"Yielding from contact stress..\" has been selected [N/m2]",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Friction μz (σz+)",
                "μz (σz+)",
                "Optional input if \"Friction in plane xy\" has been selected",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_String(),
                "Comment",
                "Comment",
                "Optional comment",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// Writes every field of the object to its output by name, using the exact strings
        /// registered in SetOutput.
        /// </summary>
        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Surface_Support gooObject)
        {
            DA.SetData("Support No.", gooObject.no);
            // The surfaces array goes to the list-access output, one item per surface number.
            DA.SetDataList("Surfaces No.", gooObject.surfaces);
            DA.SetData("Translational Spring X", gooObject.translation_x);
            DA.SetData("Translational Spring Y", gooObject.translation_y);
            DA.SetData("Translational Spring Z", gooObject.translation_z);
            DA.SetData("Shear XZ", gooObject.shear_xz);
            DA.SetData("Shear YZ", gooObject.shear_yz);
            // The three enum fields are written as they are to integer outputs.
            DA.SetData("Nonlinearity", gooObject.nonlinearity);
            DA.SetData("Nonlinearity Type (σz-)", gooObject.negative_nonlinearity_type);
            DA.SetData("Contact Stress σz-", gooObject.negative_contact_stress);
            DA.SetData("Friction μz (σz-)", gooObject.negative_friction_coefficient);
            DA.SetData("Nonlinearity Type (σz+)", gooObject.positive_nonlinearity_type);
            DA.SetData("Contact Stress σz+", gooObject.positive_contact_stress);
            DA.SetData("Friction μz (σz+)", gooObject.positive_friction_coefficient);
            // The comment is written even when commentSpecified is false, in which case it is
            // whatever value the object holds.
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
