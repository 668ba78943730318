/*
 * Provides the Assemble mode of a cross-section component. It declares one unit with thirteen
 * optional inputs and a single generic output, plus a reader that copies those inputs into a
 * Goo_Cross_Section. registerEvaluationUnits creates the unit from name() and display_name(),
 * registers it with the manager, and then adds the inputs and the output. PerformAutomaticRead
 * looks up each input by the name it was registered under. For every field it stores both the
 * value and whether that input supplied data.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_CrossSection_Assemble : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {
        public override string name() { return "Assemble"; }
        public override string display_name() { return "Assemble"; }

        /// <summary>
        /// Builds one evaluation unit labelled with this mode's name and a short description. The
        /// unit is handed to the manager and then filled, with the inputs added before the single
        /// output.
        /// </summary>
        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(name(),
                display_name(),
                "Assemble Cross Section.");

            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // The first argument of each registration is the name PerformAutomaticRead passes to
            // GetData, and it also matches the Extract output names. Renaming it in one place only
            // stops that value from reaching its field.
            unit.RegisterInputParam(new Param_Integer(), "Section No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Section Name", "Name", "Name of the section", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Material No.", "Material No.", "Material index number", GH_ParamAccess.item);
            // The angle is described as radians, and the reader stores whatever number arrives
            // without converting it.
            unit.RegisterInputParam(new Param_Number(), "Section Rotation Angle", "Angle α'", "Angle of section rotation in [rad]", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Area", "A", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Shear Area y", "Ay", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Shear Area z", "Az", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Moment of Inertia y", "Iy", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Moment of Inertia z", "Iz", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Moment of Inertia It", "It", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Depth h", "h", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Width b", "b", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            // Making every input optional lets the component solve with any subset connected. An
            // unconnected input makes GetData return false, and that false becomes the field's
            // Specified flag.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
            // The helper receives the unit only after all thirteen inputs are registered and
            // marked optional.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 5, 12, true, true);
        }

        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Cross Section", "Cross Section", "RFEM Cross Section", GH_ParamAccess.item);
        }

        /// <summary>
        /// Copies the thirteen inputs into gooObject, writing two things per field: the Specified
        /// flag holds GetData's result, and the value field holds the local variable. Example: with
        /// only Section No. = 3 connected, no = 3 and noSpecified = true, while area_axial = 0 and
        /// area_axialSpecified = false.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Cross_Section gooObject)
        {
            // These starting values are what the value fields receive for inputs that deliver
            // nothing: 0 for numbers and an empty string for text.
            int no = 0;
            int material = 0;
            double area_shear_y = 0;
            double area_shear_z = 0;
            double moment_of_inertia_bending_y = 0;
            double moment_of_inertia_bending_z = 0;
            // The inputs registered as Depth h and Width b feed these two variables. The link
            // comes only from the GetData calls below.
            double depth_temperature_load = 0;
            double width_temperature_load = 0;
            double rotation_angle = 0;
            double area_axial = 0;
            double moment_of_inertia_torsion = 0;
            string name_ = string.Empty; string comment = string.Empty;
            gooObject.noSpecified = DA.GetData<int>("Section No.", ref no);
            gooObject.nameSpecified = DA.GetData<string>("Section Name", ref name_);
            gooObject.materialSpecified = DA.GetData<int>("Material No.", ref material);
            gooObject.rotation_angleSpecified = DA.GetData<double>("Section Rotation Angle", ref rotation_angle);
            gooObject.commentSpecified = DA.GetData<string>("Comment", ref comment);
            gooObject.area_axialSpecified = DA.GetData<double>("Area", ref area_axial);
            gooObject.area_shear_ySpecified = DA.GetData<double>("Shear Area y", ref area_shear_y);
            gooObject.area_shear_zSpecified = DA.GetData<double>("Shear Area z", ref area_shear_z);
            gooObject.moment_of_inertia_bending_ySpecified = DA.GetData<double>("Moment of Inertia y", ref moment_of_inertia_bending_y);
            gooObject.moment_of_inertia_bending_zSpecified = DA.GetData<double>("Moment of Inertia z", ref moment_of_inertia_bending_z);
            gooObject.moment_of_inertia_torsionSpecified = DA.GetData<double>("Moment of Inertia It", ref moment_of_inertia_torsion);
            gooObject.depth_temperature_loadSpecified = DA.GetData<double>("Depth h", ref depth_temperature_load);
            gooObject.width_temperature_loadSpecified = DA.GetData<double>("Width b", ref width_temperature_load);
            // Every value field is assigned even when its flag is false. A stored 0 or empty
            // string alone therefore does not show whether the input was connected; the flag does.
            gooObject.no = no; gooObject.name = name_; gooObject.material = material; gooObject.rotation_angle = rotation_angle; gooObject.comment = comment; gooObject.area_axial = area_axial; gooObject.area_shear_y = area_shear_y; gooObject.area_shear_z = area_shear_z; gooObject.moment_of_inertia_bending_y = moment_of_inertia_bending_y; gooObject.moment_of_inertia_bending_z = moment_of_inertia_bending_z; gooObject.moment_of_inertia_torsion = moment_of_inertia_torsion; gooObject.depth_temperature_load = depth_temperature_load; gooObject.width_temperature_load = width_temperature_load;
        }
    }
}
