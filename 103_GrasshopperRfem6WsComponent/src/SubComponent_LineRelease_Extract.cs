/*
 * Defines the "Extract" evaluation unit for a line release, the counterpart of its assembly: one
 * generic input takes the object and nine outputs expose its numbers, location and comment.
 * registerEvaluationUnits registers the unit and attaches the parameters. PerformAutomaticRead
 * writes each field to the output of the same name, using SetDataList for the five array fields
 * and SetData for the rest.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_LineRelease_Extract : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Extract Line Release.");
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }
        public override void OnComponentLoaded()
        { }
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_GenericObject(), "Line Release", "Line Release", "RFEM Line Release");
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            // Output names match the assemble unit's input names exactly, "Line Release Typ No."
            // included, and PerformAutomaticRead looks outputs up by these strings.
            unit.RegisterOutputParam(new Param_Integer(), "Line Release No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Line No.", "L-No.", "Index number of the line the release acts on", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Line Release Typ No.", "Type-No.", "Index number of the line release type", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Released Members No.", "Mem-No.", "Index numbers of the released members", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Released Surfaces No.", "Sur-No.", "Index numbers of the released surfaces", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Released Solids No.", "Solid-No.", "Index numbers of the released solids", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Release Location", "Rel Loc.", "Optional release location (ValueList)", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_Integer(), "Definition Nodes No.", "Def-No No.", "Optional input for definition nodes numbers", GH_ParamAccess.item);
            unit.RegisterOutputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);
        }

        /// <summary>
        /// Fields are written without checking their Specified flags, so fields left empty on
        /// assembly still produce output from their stored defaults.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Release line_release)
        {
            DA.SetData("Line Release No.", line_release.no);
            // Lines, released members, surfaces, solids and definition nodes are stored as arrays,
            // which is why they go through SetDataList rather than SetData.
            DA.SetDataList("Line No.", line_release.lines);
            DA.SetData("Line Release Typ No.", line_release.line_release_type);
            DA.SetDataList("Released Members No.", line_release.released_members);
            DA.SetDataList("Released Surfaces No.", line_release.released_surfaces);
            DA.SetDataList("Released Solids No.", line_release.released_solids);
            DA.SetData("Release Location", line_release.release_location);
            DA.SetDataList("Definition Nodes No.", line_release.use_nodes_as_definition_nodes);
            DA.SetData("Comment", line_release.comment);
        }
    }
}
