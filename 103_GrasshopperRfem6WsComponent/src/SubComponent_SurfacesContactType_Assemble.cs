/*
 * Builds the Assemble mode for an RFEM surfaces contact type. SetInput registers twelve optional
 * inputs covering the number, the contact types perpendicular and parallel to the surfaces, rigid
 * and elastic friction settings, and a comment. Four integer inputs get value lists from RFEM
 * enums. PerformAutomaticRead reads each input into a local default, records in the matching
 * Specified flag whether data arrived, and copies the values onto a Goo_Surfaces_Contact_Type,
 * casting integer choices to their enum types. Input order matters, because the value lists and
 * one read use input indexes.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Common.Tools;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_SurfacesContactType_Assemble : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(
                name(),
                display_name(),
                "Assemble Surfaces Contact Type.",
                null);


            unitManager.RegisterUnit(unit);

            this.SetInput(unit);
            this.SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {

        }

        protected void SetInput(EvaluationUnit unit)
        {
            // The number is read below by this exact name, "Nodal Release Type No.", so the string
            // in PerformAutomaticRead must change along with it.
            unit.RegisterInputParam(new Param_Integer(), "Nodal Release Type No.", "No.", "Index number");

            unit.RegisterInputParam(new Param_Integer(), "Contact Perpendicular", "Contact Perp", "Type of contact perpendicular to surfaces (ValueList)");

            unit.RegisterInputParam(new Param_Integer(), "Contact Parallel", "Contact Para", "Type of contact parallel to surfaces (ValueList)");

            // Both the rigid coefficient and the rigid limit stress are read whatever rigid
            // friction type is chosen; no value is dropped based on the type.
            unit.RegisterInputParam(new Param_Integer(), "Rigid Friction Type", "Type rigid", "Optional input for rigid friction type (ValueList) - Definition via Friction coefficient or limit stress");

            unit.RegisterInputParam(new Param_Number(), "Rigid Friction Coefficient", "µ_rig", "Optional friction coefficient for rigid friction type");

            unit.RegisterInputParam(new Param_Number(), "Rigid Limit Stress", "τmax_rig", "Optional limit stress for rigid friction type [N/m²]");

            unit.RegisterInputParam(new Param_Integer(), "Elastic Friction Type", "Type elastic", "Optional input for elastic friction type (ValueList) - Definition via Friction coefficient or limit stress");

            // This input and the one at index 10 are both named "Elastic Shear Stiffness".
            // The read below takes this one by name and the one at index 10 by index.
            unit.RegisterInputParam(new Param_Number(), "Elastic Shear Stiffness", "C_el", "Optional input of shear stiffness for rigid friction type [N/m³]");

            unit.RegisterInputParam(new Param_Number(), "Elastic Friction Coefficient", "µ_el", "Optional friction coefficient for elastic friction type");

            unit.RegisterInputParam(new Param_Number(), "Elastic Limit Stress", "τmax_el", "Optional limit stress for elastic friction type [N/m²]");

            unit.RegisterInputParam(new Param_Number(), "Elastic Shear Stiffness", "C_el", "Optional input of shear stiffness for elastic friction type [N/m³]");

            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");

            // The indexes follow registration order: 1 is perpendicular, 2 parallel, 3 rigid
            // friction type and 6 elastic friction type. Moving an input shifts these, and it also
            // shifts index 10, which the read uses.
            unit.Inputs[1].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surfaces_contact_type_perpendicular_to_surface));

            unit.Inputs[2].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surfaces_contact_type_parallel_to_surface));

            unit.Inputs[3].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surfaces_contact_type_rigid_friction_type));

            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(surfaces_contact_type_elastic_friction_type));

            // Applied after all twelve registrations, so any input may be left empty; its
            // Specified flag then ends up false.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Surfaces Contact Type", "Surfaces Contact Type", "RFEM Surfaces Contact Type");
        }

        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Surfaces_Contact_Type gooObject)
        {
            #region variable declaration
            // Locals start at 0, 0.0 or an empty string and keep that value when their input has
            // no data. That value is still written onto the object below.
            int p = new int();
            int _no = p;
            int _perpendicular_to_surface_enum = p;
            int _parallel_to_surface_enum = p;
            int _rigid_friction_type_enum = p;
            int _elastic_friction_type_enum = p;

            double d = new double();
            double _rigid_friction_coefficient = d;
            double _rigid_friction_limit_stress = d;
            double _elastic_behavior_shear_stiffness = d;
            double _elastic_friction_coefficient = d;
            double _elastic_friction_limit_stress = d;
            double _elastic_friction_shear_stiffness = d;

            string s = string.Empty;
            string _comment = s;
            #endregion

            #region read input
            // The flag is true only when GetData found data. With no number connected, noSpecified
            // is false and no becomes 0.
            gooObject.noSpecified = DA.GetData("Nodal Release Type No.", ref _no);

            gooObject.perpendicular_to_surfaceSpecified = DA.GetData("Contact Perpendicular", ref _perpendicular_to_surface_enum);

            gooObject.parallel_to_surfaceSpecified = DA.GetData("Contact Parallel", ref _parallel_to_surface_enum);

            gooObject.rigid_friction_typeSpecified = DA.GetData("Rigid Friction Type", ref _rigid_friction_type_enum);

            gooObject.rigid_friction_coefficientSpecified = DA.GetData("Rigid Friction Coefficient", ref _rigid_friction_coefficient);

            gooObject.rigid_friction_limit_stressSpecified = DA.GetData("Rigid Limit Stress", ref _rigid_friction_limit_stress);

            gooObject.elastic_friction_typeSpecified = DA.GetData("Elastic Friction Type", ref _elastic_friction_type_enum);

            // Read by name; with two inputs called "Elastic Shear Stiffness", the name resolves to
            // the first, so the second is read below by its index.
            gooObject.elastic_behavior_shear_stiffnessSpecified = DA.GetData("Elastic Shear Stiffness", ref _elastic_behavior_shear_stiffness);

            gooObject.elastic_friction_coefficientSpecified = DA.GetData("Elastic Friction Coefficient", ref _elastic_friction_coefficient);

            gooObject.elastic_friction_limit_stressSpecified = DA.GetData("Elastic Limit Stress", ref _elastic_friction_limit_stress);

            // Counting from 0 in SetInput, index 10 is the second Elastic Shear Stiffness. Its
            // value goes to elastic_friction_shear_stiffness, while the first goes to
            // elastic_behavior_shear_stiffness.
            gooObject.elastic_friction_shear_stiffnessSpecified = DA.GetData(10, ref _elastic_friction_shear_stiffness);

            gooObject.commentSpecified = DA.GetData("Comment", ref _comment);
            #endregion

            #region assemble object

            gooObject.no = _no;

            // Each integer from a value list is cast straight to its enum, so Contact Parallel
            // given 2 becomes the member with value 2. An empty input casts 0.
            gooObject.perpendicular_to_surface = (surfaces_contact_type_perpendicular_to_surface)_perpendicular_to_surface_enum;

            gooObject.parallel_to_surface = (surfaces_contact_type_parallel_to_surface)_parallel_to_surface_enum;

            gooObject.rigid_friction_type = (surfaces_contact_type_rigid_friction_type)_rigid_friction_type_enum;

            gooObject.rigid_friction_coefficient = _rigid_friction_coefficient;

            gooObject.rigid_friction_limit_stress = _rigid_friction_limit_stress;

            gooObject.elastic_friction_type = (surfaces_contact_type_elastic_friction_type)_elastic_friction_type_enum;

            // The first stiffness input lands here, and the one at index 10 lands in
            // elastic_friction_shear_stiffness below. Swapping those two registrations in SetInput
            // swaps the fields they fill.
            gooObject.elastic_behavior_shear_stiffness = _elastic_behavior_shear_stiffness;

            gooObject.elastic_friction_coefficient = _elastic_friction_coefficient;

            gooObject.elastic_friction_limit_stress = _elastic_friction_limit_stress;

            gooObject.elastic_friction_shear_stiffness = _elastic_friction_shear_stiffness;

            gooObject.comment = _comment;
            #endregion
        }
    }
}
