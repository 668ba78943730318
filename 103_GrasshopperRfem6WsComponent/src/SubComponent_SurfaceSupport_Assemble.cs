/*
 * Builds a surface support object from up to fifteen optional Grasshopper inputs in the
 * component's "Assemble" mode. registerEvaluationUnits creates one evaluation unit, registers it
 * with the manager, and then declares its inputs and its single generic output.
 * PerformAutomaticRead reads each input by its registered name into a local. It records in the
 * matching *Specified flag whether a value arrived, then copies every local onto the goo object
 * and casts the three integer selectors to their enums. Input names, their order and the
 * hard-coded indices used for the value lists and the menu all have to stay in step with one
 * another.
 */
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_SurfaceSupport_Assemble : SubComponent
    {
        /// <summary>
        /// The same string is passed to the EvaluationUnit constructor as the unit's name.
        /// </summary>
        public override string name() => "Assemble";

        public override string display_name() => "Assemble";

        /// <summary>
        /// Creates the unit, registers it with the manager, and then fills that same instance with
        /// inputs and then outputs.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new(name(), display_name(), $"Assemble Surface Support.", null);
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        /// <summary>
        /// Nothing needs to happen at load time for this mode.
        /// </summary>
        public override void OnComponentLoaded() { }

        /// <summary>
        /// Registration order fixes each input's index: Support No. is 0, Surfaces No. 1, the five
        /// springs 2 to 6, Nonlinearity 7, the σz- group 8 to 10, the σz+ group 11 to 13 and
        /// Comment 14. The index-based calls at the end of this method depend on that order.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(),
                "Support No.",
                "No.",
                "Optional index number",
                GH_ParamAccess.item);

            // This is the only list-access input, so it is read with GetDataList rather than
            // GetData.
            unit.RegisterInputParam(new Param_Integer(),
                "Surfaces No.",
                "Surf No.",
                "Index numbers of surfaces",
                GH_ParamAccess.list);

            // The value is copied onto the object unchanged, so an infinite number entered here
            // reaches translation_x as infinity.
            unit.RegisterInputParam(new Param_Number(),
                "Translational Spring X",
                "u-X",
                "u-X [N/m^3] | Free: 0 | Rigid: inf",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_Number(),
                "Translational Spring Y",
                "u-Y",
                "u-Y [N/m^3] | Free: 0 | Rigid: inf",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_Number(),
                "Translational Spring Z",
                "u-Z",
                "u-Z [N/m^3] | Free: 0 | Rigid: inf",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_Number(),
                "Shear XZ",
                "v-XZ",
                "v-XZ [N/m] | Free: 0 | Rigid: inf",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_Number(),
                "Shear YZ",
                "v-YZ",
                "v-YZ [N/m] | Free: 0 | Rigid: inf",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_Integer(),
                "Nonlinearity",
                "Nonlin",
                "Nonlinearity for uz (Value List)",
                GH_ParamAccess.item);

            // The two inputs after this one, contact stress and friction, belong to the σz-
            // nonlinearity type, as do the σz+ inputs after input 11.
            unit.RegisterInputParam(new Param_Integer(),
                "Nonlinearity Type (σz-)",
                "N-type (σz-)",
                "Optional input for Nonlinearity \"Failure if negative ..\" (Value List). Following 2 inputs refer to same Nonlinearity tpye.",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_Number(),
                "Contact Stress σz-",
                "σz-",
                "Optional input if \"Yielding from contact stress..\" has been selected [N/m2]",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_Number(),
                "Friction μz (σz-)",
                "μz (σz-)",
                "Optional input if \"Friction in plane xy\" has been selected",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_Integer(),
                "Nonlinearity Type (σz+)",
                "N-type (σz+)",
                "Optional input for Nonlinearity \"Failure if positve ..\" (Value List). Following 2 inputs refer to same Nonlinearity tpye.",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_Number(),
                "Contact Stress σz+",
                "σz+",
                "Optional input if \"Yielding from contact stress..\" has been selected [N/m2]",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_Number(),
                "Friction μz (σz+)",
                "μz (σz+)",
                "Optional input if \"Friction in plane xy\" has been selected",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_String(),
                "Comment",
                "Comment",
                "Optional comment",
                GH_ParamAccess.item);

            // Indices 7, 8 and 11 are Nonlinearity and the two nonlinearity-type inputs, which get
            // their value lists from the matching enums. Inserting an input earlier in the list
            // would attach these lists to the wrong sockets.
            unit.Inputs[7].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_support_nonlinearity));
            unit.Inputs[8].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_support_negative_nonlinearity_type));
            unit.Inputs[11].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surface_support_positive_nonlinearity_type));
            // Every input is optional, so the component runs with any subset connected. An
            // unconnected input keeps its default of 0 or an empty string, and its Specified flag
            // is false.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            // The numbers 7 and 14 match the indices of the Nonlinearity and Comment inputs, so
            // they also shift if inputs are added or reordered.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 7, 14, true, true);
        }

        /// <summary>
        /// A single generic output carries the assembled object.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(),
                "Surface Support",
                "Surface Support",
                "RFEM Surface Support",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// Fills the passed goo object in place. Each value gets two things: the data itself, and a
        /// *Specified flag taken from GetData's boolean result.
        /// </summary>
        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Surface_Support gooObject)
        {
            // These defaults are what the object receives for any input that supplies no data.
            int no_temp = 0;
            int nonlinearity_temp = 0;
            int negative_nonlinearity_type_temp = 0; int positive_nonlinearity_type_temp = 0;
            double translation_x_temp = 0; double translation_y_temp = 0; double translation_z_temp = 0;
            double shear_xz_temp = 0; double shear_yz_temp = 0;
            double negative_contact_stress_temp = 0; double negative_friction_coefficient_temp = 0;
            double positive_contact_stress_temp = 0; double positive_friction_coefficient_temp = 0;
            string comment_temp = string.Empty;
            List<int> surfaces_temp = new();

            // Each name must match the registered input name exactly, because lookups go by that
            // string.
            gooObject.noSpecified = DA.GetData("Support No.", ref no_temp);
            gooObject.surfacesSpecified = DA.GetDataList("Surfaces No.", surfaces_temp);
            gooObject.translation_xSpecified = DA.GetData("Translational Spring X", ref translation_x_temp);
            gooObject.translation_ySpecified = DA.GetData("Translational Spring Y", ref translation_y_temp);
            gooObject.translation_zSpecified = DA.GetData("Translational Spring Z", ref translation_z_temp);
            gooObject.shear_xzSpecified = DA.GetData("Shear XZ", ref shear_xz_temp);
            gooObject.shear_yzSpecified = DA.GetData("Shear YZ", ref shear_yz_temp);
            gooObject.nonlinearitySpecified = DA.GetData("Nonlinearity", ref nonlinearity_temp);
            gooObject.negative_nonlinearity_typeSpecified = DA.GetData("Nonlinearity Type (σz-)", ref negative_nonlinearity_type_temp);
            gooObject.negative_contact_stressSpecified = DA.GetData("Contact Stress σz-", ref negative_contact_stress_temp);
            gooObject.negative_friction_coefficientSpecified = DA.GetData("Friction μz (σz-)", ref negative_friction_coefficient_temp);
            gooObject.positive_nonlinearity_typeSpecified = DA.GetData("Nonlinearity Type (σz+)", ref positive_nonlinearity_type_temp);
            gooObject.positive_contact_stressSpecified = DA.GetData("Contact Stress σz+", ref positive_contact_stress_temp);
            gooObject.positive_friction_coefficientSpecified = DA.GetData("Friction μz (σz+)", ref positive_friction_coefficient_temp);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment_temp);

            // The copy happens for every field whether or not it was specified, so an unset field
            // still receives its default.
            gooObject.no = no_temp;
            // With nothing connected, surfaces becomes an empty array.
            gooObject.surfaces = surfaces_temp.ToArray();
            gooObject.translation_x = translation_x_temp;
            gooObject.translation_y = translation_y_temp;
            gooObject.translation_z = translation_z_temp;
            gooObject.shear_xz = shear_xz_temp;
            gooObject.shear_yz = shear_yz_temp;
            // An integer cast to an enum is accepted even when no member has that value. An
            // unconnected selector gives nonlinearity = (surface_support_nonlinearity)0 with
            // nonlinearitySpecified false.
            gooObject.nonlinearity = (surface_support_nonlinearity)nonlinearity_temp;
            gooObject.negative_nonlinearity_type = (surface_support_negative_nonlinearity_type)negative_nonlinearity_type_temp;
            gooObject.negative_contact_stress = negative_contact_stress_temp;
            gooObject.negative_friction_coefficient = negative_friction_coefficient_temp;
            gooObject.positive_nonlinearity_type = (surface_support_positive_nonlinearity_type)positive_nonlinearity_type_temp;
            gooObject.positive_contact_stress = positive_contact_stress_temp;
            gooObject.positive_friction_coefficient = positive_friction_coefficient_temp;
            // If Comment is not connected, comment is set to an empty string and commentSpecified
            // is false.
            gooObject.comment = comment_temp;
        }
    }
}
