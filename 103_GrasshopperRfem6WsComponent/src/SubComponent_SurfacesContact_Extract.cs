/*
 * Exposes the fields of a surfaces contact object on separate outputs in the component's "Extract"
 * mode, mirroring the assemble mode. It takes one generic input and has five outputs with the same
 * names, nicknames and order as the assemble inputs. PerformAutomaticRead writes the number,
 * contact type and comment with SetData and both surface groups with SetDataList. It writes every
 * field without checking the *Specified flags.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Windows.Forms;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_SurfacesContact_Extract : SubComponent
    {
        public override string name() => "Extract";

        public override string display_name() => "Extract";

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new(name(), display_name(), $"Extract Surfaces Contact.", null);
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded() { }

        /// <summary>
        /// The one generic input is handed to PerformAutomaticRead as Goo_Surfaces_Contact.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(),
                "Surfaces Contact",
                "Surfaces Contact",
                "RFEM Surfaces Contact",
                GH_ParamAccess.item);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(),
                "Surface Contact No.",
                "No.",
                "Optional index number",
                GH_ParamAccess.item);

            // This is registered with list access, as PerformAutomaticRead fills it with
            // SetDataList.
            unit.RegisterOutputParam(new Param_Integer(),
                "Surfaces_Group 1",
                "Surfaces 1",
                "Surface index numbers for first group of surfaces",
                GH_ParamAccess.list);

            // The second group is also list access, because it is written with SetDataList.
            unit.RegisterOutputParam(new Param_Integer(),
                "Surfaces_Group 2",
                "Surfaces 2",
                "Surface index numbers for second group of surfaces",
                GH_ParamAccess.list);

            // The contact type comes out as its index number.
            unit.RegisterOutputParam(new Param_Integer(),
                "Surface Contact Type",
                "Type",
                "Index number of surface contact type",
                GH_ParamAccess.item);

            unit.RegisterOutputParam(new Param_String(),
                "Comment",
                "Comment",
                "Optional comment",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// Looks up each output by its registered name, so a renamed output must also be renamed
        /// here.
        /// </summary>
        static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Surfaces_Contact gooObject)
        {
            DA.SetData("Surface Contact No.", gooObject.no);
            // Each group array becomes a separate list on its own output.
            DA.SetDataList("Surfaces_Group 1", gooObject.surfaces_group1);
            DA.SetDataList("Surfaces_Group 2", gooObject.surfaces_group2);
            DA.SetData("Surface Contact Type", gooObject.surfaces_contact_type);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
