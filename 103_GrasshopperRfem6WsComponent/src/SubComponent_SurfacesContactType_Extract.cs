using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Splits a surfaces contact type into its number, contact kinds, friction settings and
    /// comment. It has a single generic input.
    /// </summary>
    public class SubComponent_SurfacesContactType_Extract : SubComponent
    {
        public override string name() => "Extract";

        public override string display_name() => "Extract";

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new(name(), display_name(), $"Extract Surfaces Contact Type.", null);
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded() { }

        /// <summary>
        /// The single input takes any object. Whether it holds a surfaces contact type can only be
        /// seen in code that is not part of this class.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(),
                "Surfaces Contact Type",
                "Surfaces Contact Type",
                "RFEM Surfaces Contact Type",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// The order of registration sets the order of the output sockets. Lookups in
        /// PerformAutomaticRead go by name, except for the second "Elastic Shear Stiffness".
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(),
                "Nodal Release Type No.",
                "No.",
                "Index number",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Integer(),
                "Contact Perpendicular",
                "Contact Perp",
                "Type of contact perpendicular to surfaces (ValueList)",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Integer(),
                "Contact Parallel",
                "Contact Para",
                "Type of contact parallel to surfaces (ValueList)",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Integer(),
                "Rigid Friction Type",
                "Type rigid",
                "Optional input for rigid friction type (ValueList) - Definition via Friction coefficient or limit stress",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Rigid Friction Coefficient",
                "µ_rig",
                "Optional friction coefficient for rigid friction type",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Rigid Limit Stress",
                "τmax_rig",
                "Optional limit stress for rigid friction type [N/m²]",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Integer(),
                "Elastic Friction Type",
                "Type elastic",
                "Optional input for elastic friction type (ValueList) - Definition via Friction coefficient or limit stress",
                GH_ParamAccess.item);

            // This output and the one at the end of the elastic group (index 10) share both the
            // name and the nickname "C_el". A lookup by name reaches this one, so the other is
            // written by its index.
            unit.RegisterOutputParam(new Param_Number(),
                "Elastic Shear Stiffness",
                "C_el",
                "Optional input of shear stiffness for rigid friction type [N/m³]",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Elastic Friction Coefficient",
                "µ_el",
                "Optional friction coefficient for elastic friction type",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Elastic Limit Stress",
                "τmax_el",
                "Optional limit stress for elastic friction type [N/m²]",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_Number(),
                "Elastic Shear Stiffness",
                "C_el",
                "Optional input of shear stiffness for elastic friction type [N/m³]",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_String(),
                "Comment",
                "Comment",
                "Optional comment",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// This copies every field of the contact type to its own output. The integer outputs give
        /// back the stored values as they stand, with no check against a value list.
        /// </summary>
        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Surfaces_Contact_Type gooObject)
        {
            // Each SetData call by name looks up its output by the exact name string registered in
            // SetOutput, so a renamed output has to be renamed here too.
            DA.SetData("Nodal Release Type No.", gooObject.no);
            DA.SetData("Contact Perpendicular", gooObject.perpendicular_to_surface);
            DA.SetData("Contact Parallel", gooObject.parallel_to_surface);
            DA.SetData("Rigid Friction Type", gooObject.rigid_friction_type);
            DA.SetData("Rigid Friction Coefficient", gooObject.rigid_friction_coefficient);
            DA.SetData("Rigid Limit Stress", gooObject.rigid_friction_limit_stress);
            DA.SetData("Elastic Friction Type", gooObject.elastic_friction_type);
            DA.SetData("Elastic Shear Stiffness", gooObject.elastic_behavior_shear_stiffness);
            DA.SetData("Elastic Friction Coefficient", gooObject.elastic_friction_coefficient);
            DA.SetData("Elastic Limit Stress", gooObject.elastic_friction_limit_stress);
            // The second "Elastic Shear Stiffness" output, registered at the end of the elastic
            // group, is written by its index, since its name resolves to the first.
            DA.SetData(10, gooObject.elastic_friction_shear_stiffness);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
