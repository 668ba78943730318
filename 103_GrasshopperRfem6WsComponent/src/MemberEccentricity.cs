/*
 * Provides the Assemble and Extract modes of a Grasshopper component for an RFEM member
 * eccentricity, each registering one evaluation unit. Assemble accepts six optional inputs: a
 * number, a coordinate system given as text, three absolute offsets and a comment. Its read method
 * stores each value on a Goo_Member_Eccentricity, with a flag recording whether it was supplied.
 * Extract takes such an object and writes the six fields to outputs named exactly like the
 * Assemble inputs, because those names are the keys used for data access.
 */
using System;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using Grasshopper.Kernel.Parameters;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_MemberEccentricity_Assemble : SubComponent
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
            var entry = new EvaluationUnit(name(), display_name(), "Assemble Member Eccentricity.");
            unitManager.RegisterUnit(entry);

            SetInput(entry);
            SetOutput(entry);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Eccentricity No.", "No.", "Index number");
            unit.RegisterInputParam(new Param_String(), "Coordinate System No.", "CS No.", "Optional coordinate system");
            unit.RegisterInputParam(new Param_Number(), "Absolute offset e_x", "e_x", "Absolute offset in x-direction in [m]");
            unit.RegisterInputParam(new Param_Number(), "Absolute offset e_y", "e_y", "Absolute offset in y-direction in [m]");
            unit.RegisterInputParam(new Param_Number(), "Absolute offset e_z", "e_z", "Absolute offset in z-direction in [m]");
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment");

            // Every input is optional, so the unit runs with any of them left unconnected and
            // DA.GetData simply reports false for those.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Member Eccentricity", "Member Eccentricity", "RFEM Member Eccentricity");
        }

        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Eccentricity gooObject)
        {
            // These defaults of 0 and an empty string are what the object receives for any input
            // left unconnected.
            int num = 0;
            double offset_x = 0, offset_y = 0, offset_z = 0;
            string coordinate_system = string.Empty, comment = string.Empty;

            // DA.GetData returns false for a missing input, so offset_xSpecified false with
            // offset_x 0 means no offset was given, while an entered 0 sets the flag true.
            gooObject.noSpecified = DA.GetData("Eccentricity No.", ref num);
            // The coordinate system is read and stored as text, not parsed into a number.
            gooObject.coordinate_systemSpecified = DA.GetData("Coordinate System No.", ref coordinate_system);
            gooObject.offset_xSpecified = DA.GetData("Absolute offset e_x", ref offset_x);
            gooObject.offset_ySpecified = DA.GetData("Absolute offset e_y", ref offset_y);
            gooObject.offset_zSpecified = DA.GetData("Absolute offset e_z", ref offset_z);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment);

            // Fields are assigned unconditionally; only the flags distinguish supplied values from
            // defaults.
            gooObject.no = num;
            gooObject.coordinate_system = coordinate_system;
            gooObject.offset_x = offset_x;
            gooObject.offset_y = offset_y;
            gooObject.offset_z = offset_z;
            gooObject.comment = comment;
        }
    }

    public class SubComponent_MemberEccentricity_Extract : SubComponent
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
            var entry = new EvaluationUnit(name(), display_name(), "Extract Member Eccentricity.");
            unitManager.RegisterUnit(entry);

            SetInput(entry);
            SetOutput(entry);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            // The generic object parameter does not restrict what type of data can be connected
            // here.
            unit.RegisterInputParam(new Param_GenericObject(), "Member Eccentricity", "Member Eccentricity", "RFEM Member Eccentricity");
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            // Outputs repeat the Assemble input names and types, including the coordinate system
            // as a string, so the two units can be chained.
            unit.RegisterOutputParam(new Param_Integer(), "Eccentricity No.", "No.", "Index number");
            unit.RegisterOutputParam(new Param_String(), "Coordinate System No.", "CS No.", "Optional coordinate system");
            unit.RegisterOutputParam(new Param_Number(), "Absolute offset e_x", "e_x", "Absolute offset in x-direction in [m]");
            unit.RegisterOutputParam(new Param_Number(), "Absolute offset e_y", "e_y", "Absolute offset in y-direction in [m]");
            unit.RegisterOutputParam(new Param_Number(), "Absolute offset e_z", "e_z", "Absolute offset in z-direction in [m]");
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment");
        }

        /// <summary>
        /// All six fields are written by name regardless of their Specified flags, so an omitted
        /// offset comes out as 0 and an omitted coordinate system as the string that was stored.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Member_Eccentricity gooObject)
        {
            DA.SetData("Eccentricity No.", gooObject.no);
            DA.SetData("Coordinate System No.", gooObject.coordinate_system);
            DA.SetData("Absolute offset e_x", gooObject.offset_x);
            DA.SetData("Absolute offset e_y", gooObject.offset_y);
            DA.SetData("Absolute offset e_z", gooObject.offset_z);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
