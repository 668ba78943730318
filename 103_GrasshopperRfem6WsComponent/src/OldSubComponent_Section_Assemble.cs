/*
 * Defines the Assemble mode of a section sub-component. It registers one evaluation unit with
 * thirteen optional inputs and a single generic output for the section. The inputs cover number,
 * name, material, rotation angle, comment and eight user-defined cross-section values.
 * PerformAutomaticRead pulls each input by name through IGH_DataAccess into a Goo_Section and sets
 * each Specified flag from whether data arrived. The names it looks up are those registered in
 * SetInput, so the two lists must stay in step.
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
    public class OldSubComponent_Section_Assemble : SubComponent
    {
        #region Descriptive properties of this UI element ...

        public override string name() { return "Assemble"; }
        public override string display_name() { return "Assemble"; }

        /// <summary>
        /// Registers the unit with the manager, then adds its inputs and output to that same unit
        /// object.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            var EvalUnit = new EvaluationUnit(name(), display_name(),
                "Assemble Section.");
            unitManager.RegisterUnit(EvalUnit);
            
            SetInput(EvalUnit);
            SetOutput(EvalUnit);
        }
        #endregion

        #region Actual body of this element

        /// <summary>
        /// Nothing to restore on load, since all ports are built in registerEvaluationUnits.
        /// </summary>
        public override void OnComponentLoaded() {}

        /// <summary>
        /// The input names here are the exact strings PerformAutomaticRead passes to GetData.
        /// Renaming one without the other breaks that read.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            // Input ports
            unit.RegisterInputParam(new Param_Integer(), "Section No.", "No.", "Optional index number");
            unit.RegisterInputParam(new Param_String(), "Section Name", "Name", "Name of the section");
            unit.RegisterInputParam(new Param_Integer(), "Material No.", "Material No.", "Material index number");
            unit.RegisterInputParam(new Param_Number(), "Section Rotation Angle", "Angle α'", "Angle of section rotation in [rad]");
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");
            unit.RegisterInputParam(new Param_Number(), "Area", "A", "Optional input for user-defined cross-section");
            unit.RegisterInputParam(new Param_Number(), "Shear Area y", "Ay", "Optional input for user-defined cross-section");
            unit.RegisterInputParam(new Param_Number(), "Shear Area z", "Az", "Optional input for user-defined cross-section");
            unit.RegisterInputParam(new Param_Number(), "Moment of Inertia y", "Iy", "Optional input for user-defined cross-section");
            unit.RegisterInputParam(new Param_Number(), "Moment of Inertia z", "Iz", "Optional input for user-defined cross-section");
            unit.RegisterInputParam(new Param_Number(), "Moment of Inertia It", "It", "Optional input for user-defined cross-section");
            unit.RegisterInputParam(new Param_Number(), "Depth h", "h", "Optional input for user-defined cross-section");
            unit.RegisterInputParam(new Param_Number(), "Width b", "b", "Optional input for user-defined cross-section");
            // Set all inputs as optional, otherwise faulty results are generated
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
            
            // 5 and 12 are the positions of Area and Width b in the registration order above,
            // counting Section No. as 0. Inserting or reordering inputs changes which inputs these
            // arguments line up with.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 5, 12, true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            // Output Ports
            unit.RegisterOutputParam(new Param_GenericObject(), "Section", "Section", "RFEM Section");
        }

        /// <summary>
        /// Reads each named input with GetData, whose bool result (true when a value was retrieved)
        /// becomes the matching Specified flag. The locals start at 0, 0.0 or string.Empty, so an
        /// unconnected input leaves that default in the field with its flag false. For example,
        /// with no Material No. wired, material is 0 and materialSpecified is false.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Section gooObject) {
        
            int _no = 0;
            int _material = 0;
            double _depth_temperature_load = 0.0;
            double _width_temperature_load = 0.0;
            double _rotation_angle = 0.0;
            double _area_axial = 0.0;
            double _area_shear_y = 0.0;
            double _area_shear_z = 0.0;
            double _moment_of_inertia_bending_y = 0.0;
            double _moment_of_inertia_bending_z = 0.0;
            double _moment_of_inertia_torsion = 0.0;
            string _name = string.Empty;
            string _comment = string.Empty;
        
            // All flags are set first, and the values are copied from the locals afterwards, so
            // every field is assigned even when its read failed.
            gooObject.noSpecified = DA.GetData<int>("Section No.", ref _no);
            gooObject.nameSpecified = DA.GetData<string>("Section Name", ref _name);
            gooObject.materialSpecified = DA.GetData<int>("Material No.", ref _material);
            gooObject.rotation_angleSpecified = DA.GetData<double>("Section Rotation Angle", ref _rotation_angle);
            gooObject.commentSpecified = DA.GetData<string>("Comment", ref _comment);
            gooObject.area_axialSpecified = DA.GetData<double>("Area", ref _area_axial);
            gooObject.area_shear_ySpecified = DA.GetData<double>("Shear Area y", ref _area_shear_y);
            gooObject.area_shear_zSpecified = DA.GetData<double>("Shear Area z", ref _area_shear_z);
            gooObject.moment_of_inertia_bending_ySpecified = DA.GetData<double>("Moment of Inertia y", ref _moment_of_inertia_bending_y);
            gooObject.moment_of_inertia_bending_zSpecified = DA.GetData<double>("Moment of Inertia z", ref _moment_of_inertia_bending_z);
            gooObject.moment_of_inertia_torsionSpecified = DA.GetData<double>("Moment of Inertia It", ref _moment_of_inertia_torsion);
            gooObject.depth_temperature_loadSpecified = DA.GetData<double>("Depth h", ref _depth_temperature_load);
            gooObject.width_temperature_loadSpecified = DA.GetData<double>("Width b", ref _width_temperature_load);
            
            gooObject.no = _no;
            gooObject.name = _name;
            gooObject.material = _material;
            gooObject.rotation_angle = _rotation_angle;
            gooObject.comment = _comment;
            gooObject.area_axial = _area_axial;
            gooObject.area_shear_y = _area_shear_y;
            gooObject.area_shear_z = _area_shear_z;
            gooObject.moment_of_inertia_bending_y = _moment_of_inertia_bending_y;
            gooObject.moment_of_inertia_bending_z = _moment_of_inertia_bending_z;
            gooObject.moment_of_inertia_torsion = _moment_of_inertia_torsion;
            gooObject.depth_temperature_load = _depth_temperature_load;
            gooObject.width_temperature_load = _width_temperature_load;
            
        }
        #endregion
    }
}
