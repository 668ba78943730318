/*
 * Defines the Extract mode of a nodal release component: one generic input and eight outputs named
 * like the Assemble inputs. registerEvaluationUnits registers one unit and attaches the
 * parameters. The routine at the end copies fields of a Goo_Nodal_Release to outputs by name, so
 * the names registered here must match the ones it writes.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_NodalRelease_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Nodal Release.", null);
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            // The expected object type is implied only by the routine's Goo_Nodal_Release
            // argument.
            unit.RegisterInputParam(new Param_GenericObject(), "Nodal Release", "Nodal Release", "RFEM Nodal Release",
                GH_ParamAccess.item);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_Integer(), "Nodal Release No.", "No.",
                "Optional index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nodes No.", "N-No.",
                "Index number of the nodes the release acts on", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Nodal Release Typ No.", "Type-No.",
                "Index number of the nodal release type", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Released Members No.", "Mem-No.",
                "Index numbers of the released members", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Released Surfaces No.", "Sur-No.",
                "Index numbers of the released surfaces", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Released Solids No.", "Solid-No.",
                "Index numbers of the released solids", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Release Location", "Rel Loc.",
                "Optional release location (ValueList)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment",
                "Optional comment", GH_ParamAccess.item);
        }

        /// <summary>
        /// Writes rather than reads: scalar fields go out through SetData and the four number
        /// arrays through SetDataList. Flags are ignored, so an Assemble with no members connected
        /// produces an empty array here.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Nodal_Release gooObject)
        {
            DA.SetData("Nodal Release No.", gooObject.no);
            DA.SetDataList("Nodes No.", gooObject.nodes);
            DA.SetData("Nodal Release Typ No.", gooObject.nodal_release_type);
            DA.SetDataList("Released Members No.", gooObject.released_members);
            DA.SetDataList("Released Surfaces No.", gooObject.released_surfaces);
            DA.SetDataList("Released Solids No.", gooObject.released_solids);
            // The release location is an enum value handed to an integer output without a cast.
            DA.SetData("Release Location", gooObject.release_location);
            DA.SetData("Comment", gooObject.comment);
        }
    }
}
