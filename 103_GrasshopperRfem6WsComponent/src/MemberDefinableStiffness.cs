/*
 * Defines the two modes, Assemble and Extract, of a Grasshopper component for an RFEM member
 * definable stiffness, and each mode registers one evaluation unit with its own inputs and
 * outputs. Assemble takes fourteen optional inputs: a number, twelve stiffness, weight and
 * geometry values, and a comment. Its read method copies them into a
 * Goo_Member_Definable_Stiffness, with one flag per value saying whether it was given. Extract
 * takes such an object and writes the same fourteen values to outputs with identical names. Those
 * names are the keys that tie registration to data access, so both lists must stay in step.
 */
using System;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using Grasshopper.Kernel.Parameters;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_MemberDefinableStiffness_Assemble : SubComponent
    {
        public override string name()
        {
            return "Assemble";
        }

        public override string display_name()
        {
            return "Assemble";
        }

        /// <summary>
        /// Creates the unit under the string returned by name(), hands it to the manager, then
        /// fills in its inputs and outputs.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            var entry = new EvaluationUnit(name(), display_name(), "Assemble Member Definable Stiffness.");
            unitManager.RegisterUnit(entry);

            SetInput(entry);
            SetOutput(entry);
        }

        public override void OnComponentLoaded()
        {
        }

        /// <summary>
        /// Registration order fixes the order of the input sockets, and the first string of each
        /// call is the name that PerformAutomaticRead passes to DA.GetData, so renaming it here
        /// means renaming it there too.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Stiffness No.", "No.", "Index number");
            unit.RegisterInputParam(new Param_Number(), "GIt", "GIt", "Torsional stiffness [Nm²]");
            unit.RegisterInputParam(new Param_Number(), "EIy", "EIy", "Bending Stiffness y [Nm²]");
            unit.RegisterInputParam(new Param_Number(), "EIz", "EIz", "Bending Stiffness z [Nm²]");
            unit.RegisterInputParam(new Param_Number(), "EA", "EA", "Axial Stiffness [N]");
            unit.RegisterInputParam(new Param_Number(), "GAy", "GAy", "Shear Stiffness y [N]");
            unit.RegisterInputParam(new Param_Number(), "GAz", "GAz", "Shear Stiffness z [N]");
            unit.RegisterInputParam(new Param_Number(), "γ", "γ", "Specific weight [N/m³]");
            unit.RegisterInputParam(new Param_Number(), "A", "A", "Section Area [m²]");
            unit.RegisterInputParam(new Param_Number(), "Rotation α", "Rotation α", "Rotation alpha [rad]");
            unit.RegisterInputParam(new Param_Number(), "Thermal α", "Thermal α", "Thermal expansion");
            unit.RegisterInputParam(new Param_Number(), "b", "b", "Width [m]");
            unit.RegisterInputParam(new Param_Number(), "h", "h", "Height [m]");
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");

            // Marking every input optional lets the unit solve with any subset connected; an
            // unconnected input then makes DA.GetData return false instead of blocking the
            // solution.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Member Definable Stiffness", "Member Definable Stiffness", "RFEM Member Definable Stiffness");
        }

        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Definable_Stiffness gooObject)
        {
            // Locals start at 0 or an empty string, and DA.GetData leaves them untouched when
            // nothing is supplied, so an omitted value reaches the object as 0 or empty.
            int num = 0;
            double torsional_stiffness = 0, bending_stiffness_y = 0, bending_stiffness_z = 0, axial_stiffness = 0, shear_stiffness_y = 0, shear_stiffness_z = 0, specific_weight = 0, section_area = 0, rotation = 0, thermal_expansion_alpha = 0, thermal_expansion_width = 0, thermal_expansion_height = 0;
            string comment = string.Empty;

            // Each Specified flag takes the bool returned by DA.GetData, which lets the object
            // tell an omitted value from a real zero: with GIt unconnected, torsional_stiffness is
            // 0 and torsional_stiffnessSpecified is false, whereas an entered 0 gives 0 and true.
            gooObject.noSpecified = DA.GetData("Stiffness No.", ref num);
            gooObject.torsional_stiffnessSpecified = DA.GetData("GIt", ref torsional_stiffness);
            gooObject.bending_stiffness_ySpecified = DA.GetData("EIy", ref bending_stiffness_y);
            gooObject.bending_stiffness_zSpecified = DA.GetData("EIz", ref bending_stiffness_z);
            gooObject.axial_stiffnessSpecified = DA.GetData("EA", ref axial_stiffness);
            gooObject.shear_stiffness_ySpecified = DA.GetData("GAy", ref shear_stiffness_y);
            gooObject.shear_stiffness_zSpecified = DA.GetData("GAz", ref shear_stiffness_z);
            gooObject.specific_weightSpecified = DA.GetData("γ", ref specific_weight);
            gooObject.section_areaSpecified = DA.GetData("A", ref section_area);
            gooObject.rotationSpecified = DA.GetData("Rotation α", ref rotation);
            gooObject.thermal_expansion_alphaSpecified = DA.GetData("Thermal α", ref thermal_expansion_alpha);
            // The inputs named b and h fill the thermal expansion width and height fields.
            gooObject.thermal_expansion_widthSpecified = DA.GetData("b", ref thermal_expansion_width);
            gooObject.thermal_expansion_heightSpecified = DA.GetData("h", ref thermal_expansion_height);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment);

            // Values are copied whether or not they were supplied; the flags set above, not the
            // values, mark which ones count.
            gooObject.no = num;
            gooObject.torsional_stiffness = torsional_stiffness;
            gooObject.bending_stiffness_y = bending_stiffness_y;
            gooObject.bending_stiffness_z = bending_stiffness_z;
            gooObject.axial_stiffness = axial_stiffness;
            gooObject.shear_stiffness_y = shear_stiffness_y;
            gooObject.shear_stiffness_z = shear_stiffness_z;
            gooObject.specific_weight = specific_weight;
            gooObject.section_area = section_area;
            gooObject.rotation = rotation;
            gooObject.thermal_expansion_alpha = thermal_expansion_alpha;
            gooObject.thermal_expansion_width = thermal_expansion_width;
            gooObject.thermal_expansion_height = thermal_expansion_height;
            gooObject.comment = comment;
        }
    }

    public class SubComponent_MemberDefinableStiffness_Extract : SubComponent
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
            var entry = new EvaluationUnit(name(), display_name(), "Extract Member Definable Stiffness.");
            unitManager.RegisterUnit(entry);

            SetInput(entry);
            SetOutput(entry);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            // A generic object parameter accepts any type of data, so this input puts no
            // restriction on what is connected.
            unit.RegisterInputParam(new Param_GenericObject(), "Member Definable Stiffness", "Member Definable Stiffness", "RFEM Member Definable Stiffness");
        }

        /// <summary>
        /// Outputs mirror the Assemble inputs name for name and type for type, so an object can be
        /// taken apart and rebuilt with the same wiring.
        /// </summary>
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(), "Stiffness No.", "No.", "Index number");
            unit.RegisterOutputParam(new Param_Number(), "GIt", "GIt", "Torsional stiffness [Nm²]");
            unit.RegisterOutputParam(new Param_Number(), "EIy", "EIy", "Bending Stiffness y [Nm²]");
            unit.RegisterOutputParam(new Param_Number(), "EIz", "EIz", "Bending Stiffness z [Nm²]");
            unit.RegisterOutputParam(new Param_Number(), "EA", "EA", "Axial Stiffness [N]");
            unit.RegisterOutputParam(new Param_Number(), "GAy", "GAy", "Shear Stiffness y [N]");
            unit.RegisterOutputParam(new Param_Number(), "GAz", "GAz", "Shear Stiffness z [N]");
            unit.RegisterOutputParam(new Param_Number(), "γ", "γ", "Specific weight [N/m³]");
            unit.RegisterOutputParam(new Param_Number(), "A", "A", "Section Area [m²]");
            unit.RegisterOutputParam(new Param_Number(), "Rotation α", "Rotation α", "Rotation alpha [rad]");
            unit.RegisterOutputParam(new Param_Number(), "Thermal α", "Thermal α", "Thermal expansion");
            unit.RegisterOutputParam(new Param_Number(), "b", "b", "Width [m]");
            unit.RegisterOutputParam(new Param_Number(), "h", "h", "Height [m]");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
        }

        /// <summary>
        /// Writes every field to its output by name without checking the Specified flags, so a
        /// value never supplied to Assemble comes out as the default it was stored with, such as 0
        /// for an omitted EA.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Definable_Stiffness gooObject)
        {
            DA.SetData("Stiffness No.", gooObject.no);
            DA.SetData("GIt", gooObject.torsional_stiffness);
            DA.SetData("EIy", gooObject.bending_stiffness_y);
            DA.SetData("EIz", gooObject.bending_stiffness_z);
            DA.SetData("EA", gooObject.axial_stiffness);
            DA.SetData("GAy", gooObject.shear_stiffness_y);
            DA.SetData("GAz", gooObject.shear_stiffness_z);
            DA.SetData("γ", gooObject.specific_weight);
            DA.SetData("A", gooObject.section_area);
            DA.SetData("Rotation α", gooObject.rotation);
            DA.SetData("Thermal α", gooObject.thermal_expansion_alpha);
            // The thermal expansion width and height go out as b and h, matching the Assemble
            // input names.
            DA.SetData("b", gooObject.thermal_expansion_width);
            DA.SetData("h", gooObject.thermal_expansion_height);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
