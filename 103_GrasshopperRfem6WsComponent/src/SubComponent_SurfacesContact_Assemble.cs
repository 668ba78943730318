/*
 * Builds a surfaces contact object in the component's "Assemble" mode. It uses one evaluation unit
 * with five optional inputs: a number, two lists of surface numbers, a contact type number and a
 * comment. The unit has a single generic output. PerformAutomaticRead reads each input by name and
 * stores whether it arrived in the matching *Specified flag. It then copies the values onto the
 * goo object and turns both surface lists into arrays.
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
    public class SubComponent_SurfacesContact_Assemble : SubComponent
    {
        public override string name() => "Assemble";

        public override string display_name() => "Assemble";

        /// <summary>
        /// Creates the unit, registers it, and then adds the inputs and the output.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new(name(), display_name(), $"Assemble Surfaces Contact.", null);
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded() { }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(),
                "Surface Contact No.",
                "No.",
                "Optional index number",
                GH_ParamAccess.item);

            // The two surface groups are separate list-access inputs and are read independently.
            unit.RegisterInputParam(new Param_Integer(),
                "Surfaces_Group 1",
                "Surfaces 1",
                "Surface index numbers for first group of surfaces",
                GH_ParamAccess.list);

            unit.RegisterInputParam(new Param_Integer(),
                "Surfaces_Group 2",
                "Surfaces 2",
                "Surface index numbers for second group of surfaces",
                GH_ParamAccess.list);

            // This is a plain integer that refers to a contact type by its number, with no value
            // list attached.
            unit.RegisterInputParam(new Param_Integer(),
                "Surface Contact Type",
                "Type",
                "Index number of surface contact type",
                GH_ParamAccess.item);

            unit.RegisterInputParam(new Param_String(),
                "Comment",
                "Comment",
                "Optional comment",
                GH_ParamAccess.item);

            // With every input optional, an unconnected number or type stays 0 and an unconnected
            // comment stays an empty string.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(),
                "Surfaces Contact",
                "Surfaces Contact",
                "RFEM Surfaces Contact",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// Fills the passed object in place, setting the value and its Specified flag for each of
        /// the five fields.
        /// </summary>
        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Surfaces_Contact gooObject)
        {
            int no_temp = 0;
            int surfaces_contact_type_temp = 0;
            var comment_temp = string.Empty;
            var surfaces_group1_temp = new List<int>();
            var surfaces_group2_temp = new List<int>();

            // GetData and GetDataList return whether data was read, and that result becomes the
            // Specified flag.
            gooObject.noSpecified = DA.GetData("Surface Contact No.", ref no_temp);
            gooObject.surfaces_group1Specified = DA.GetDataList("Surfaces_Group 1", surfaces_group1_temp);
            gooObject.surfaces_group2Specified = DA.GetDataList("Surfaces_Group 2", surfaces_group2_temp);
            gooObject.surfaces_contact_typeSpecified = DA.GetData("Surface Contact Type", ref surfaces_contact_type_temp);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment_temp);

            gooObject.no = no_temp;
            // A group with no data becomes an empty array.
            gooObject.surfaces_group1 = surfaces_group1_temp.ToArray();
            gooObject.surfaces_group2 = surfaces_group2_temp.ToArray();
            gooObject.surfaces_contact_type = surfaces_contact_type_temp;
            gooObject.comment = comment_temp;
        }

    }
}
