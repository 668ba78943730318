/*
 * Defines the Extract mode of a section sub-component, the reverse direction of Assemble. It has
 * one generic Section input and thirteen outputs named like Assemble's inputs.
 * PerformAutomaticRead writes each Goo_Section field to the output of that name through
 * IGH_DataAccess.SetData. Only values are sent and the Specified flags are not read, so the
 * outputs cannot show whether a field was ever set.
 */
using Parametric_FEM_Toolbox.UIWidgets;
using Grasshopper;
using Grasshopper.Kernel;
using Rhino.Geometry;
using System.Windows.Forms;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;

namespace GrasshopperRfem6WsComponent
{
    public class OldSubComponent_Section_Extract : SubComponent
    {
        #region Descriptive properties of this UI element ...

        public override string name() { return "Extract"; }
        public override string display_name() { return "Extract"; }

        /// <summary>
        /// Registers the unit, then attaches its single input and thirteen outputs to it.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            var EvalUnit = new EvaluationUnit(name(), display_name(),
                "Extract Section.");
            unitManager.RegisterUnit(EvalUnit);
            
            SetInput(EvalUnit);
            SetOutput(EvalUnit);
        }
        #endregion

        #region Actual body of this element

        public override void OnComponentLoaded() {}

        protected void SetInput(EvaluationUnit unit)
        {
            // Input ports
            unit.RegisterInputParam(new Param_GenericObject(), "Section", "Section", "RFEM Section");
        }

        /// <summary>
        /// Output names must match the strings used in PerformAutomaticRead below. The descriptions
        /// repeat Assemble's input text word for word.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            // Output Ports
            unit.RegisterOutputParam(new Param_Integer(), "Section No.", "No.", "Optional index number");
            unit.RegisterOutputParam(new Param_String(), "Section Name", "Name", "Name of the section");
            unit.RegisterOutputParam(new Param_Integer(), "Material No.", "Material No.", "Material index number");
            unit.RegisterOutputParam(new Param_Number(), "Section Rotation Angle", "Angle α'", "Angle of section rotation in [rad]");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
            unit.RegisterOutputParam(new Param_Number(), "Area", "A", "Optional input for user-defined cross-section");
            unit.RegisterOutputParam(new Param_Number(), "Shear Area y", "Ay", "Optional input for user-defined cross-section");
            unit.RegisterOutputParam(new Param_Number(), "Shear Area z", "Az", "Optional input for user-defined cross-section");
            unit.RegisterOutputParam(new Param_Number(), "Moment of Inertia y", "Iy", "Optional input for user-defined cross-section");
            unit.RegisterOutputParam(new Param_Number(), "Moment of Inertia z", "Iz", "Optional input for user-defined cross-section");
            unit.RegisterOutputParam(new Param_Number(), "Moment of Inertia It", "It", "Optional input for user-defined cross-section");
            unit.RegisterOutputParam(new Param_Number(), "Depth h", "h", "Optional input for user-defined cross-section");
            unit.RegisterOutputParam(new Param_Number(), "Width b", "b", "Optional input for user-defined cross-section");
        }

        /// <summary>
        /// This method writes outputs: each SetData call sends one field of gooObject to the output
        /// with the same name. Flags are ignored, so an unset area_axial comes out as 0.0, and a
        /// null name or comment is passed to SetData as it is.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Section gooObject) {
        
            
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
            // depth_temperature_load and width_temperature_load go out on the Depth h and Width b
            // ports, the same pairing Assemble uses when reading them in.
            DA.SetData("Depth h", gooObject.depth_temperature_load);
            DA.SetData("Width b", gooObject.width_temperature_load);
            
        }
        #endregion
    }
}
