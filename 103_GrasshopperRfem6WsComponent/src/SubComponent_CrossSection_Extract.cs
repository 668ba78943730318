/*
 * Provides the Extract mode for cross sections, the reverse of Assemble. It has one generic input
 * for the section and thirteen outputs, one per field. registerEvaluationUnits registers the unit
 * and then adds the input and outputs. PerformAutomaticRead writes each field of a
 * Goo_Cross_Section to the output that carries the same name. Output names and order mirror the
 * Assemble inputs, so each field comes out under the name it went in with.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_CrossSection_Extract : Parametric_FEM_Toolbox.UIWidgets.SubComponent
    {
        public override string name() { return "Extract"; }
        public override string display_name() { return "Extract"; }

        public override void registerEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {
            Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit = new Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit(name(),
                display_name(),
                "Extract Cross Section.");

            unitManager.RegisterUnit(unit);
            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // The input is a generic object, so the parameter places no type limit on what is
            // connected. The reader works on a Goo_Cross_Section.
            unit.RegisterInputParam(new Param_GenericObject(), "Cross Section", "Cross Section", "RFEM Cross Section", GH_ParamAccess.item);
        }

        protected void SetOutput(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {
            // These names are the keys SetData uses in PerformAutomaticRead and match the Assemble
            // input names one for one. A rename must be made in all three places.
            unit.RegisterOutputParam(new Param_Integer(), "Section No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Section Name", "Name", "Name of the section", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Material No.", "Material No.", "Material index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Section Rotation Angle", "Angle α'", "Angle of section rotation in [rad]", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Area", "A", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Shear Area y", "Ay", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Shear Area z", "Az", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Moment of Inertia y", "Iy", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Moment of Inertia z", "Iz", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Moment of Inertia It", "It", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Depth h", "h", "Optional input for user-defined cross-section", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Number(), "Width b", "b", "Optional input for user-defined cross-section", GH_ParamAccess.item);
        }

        /// <summary>
        /// Writes all thirteen fields of gooObject to the outputs. The Specified flags are never
        /// read, so a field that was never given a value still produces output. Example: a section
        /// assembled with only No. = 3 outputs 3 for No., 0 for Area and an empty string for Name.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Cross_Section gooObject)
        {
            DA.SetData("Section No.", gooObject.no);
            DA.SetData("Section Name", gooObject.name);
            DA.SetData("Material No.", gooObject.material);
            DA.SetData("Section Rotation Angle", gooObject.rotation_angle);
            DA.SetData("Comment", gooObject.comment);
            DA.SetData("Area", gooObject.area_axial);
            DA.SetData("Shear Area y", gooObject.area_shear_y);
            DA.SetData("Shear Area z", gooObject.area_shear_z);
            DA.SetData("Moment of Inertia y", gooObject.moment_of_inertia_bending_y);
            DA.SetData("Moment of Inertia z", gooObject.moment_of_inertia_bending_z);
            DA.SetData("Moment of Inertia It", gooObject.moment_of_inertia_torsion);
            // The two temperature-load fields go out through the h and b outputs, the same pairing
            // Assemble uses on the way in.
            DA.SetData("Depth h", gooObject.depth_temperature_load);
            DA.SetData("Width b", gooObject.width_temperature_load);
        }
    }
}
