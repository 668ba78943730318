/*
 * Defines the "Assemble" evaluation unit for a line release, which ties lines to a line release
 * type and lists the members, surfaces and solids it releases. registerEvaluationUnits registers
 * the unit, then SetInput attaches nine optional inputs, five of them lists, and SetOutput
 * attaches one generic output. PerformAutomaticRead fills a Goo_Line_Release by name lookup, using
 * GetData for single values and GetDataList for lists, and turns each list into an array. Each
 * field is paired with a Specified flag set from whether its input delivered data.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_LineRelease_Assemble : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Line Release.");
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }
        public override void OnComponentLoaded()
        { }
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Line Release No.", "No.", "Optional index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Line No.", "L-No.", "Index number of the line the release acts on", GH_ParamAccess.list);
            // "Line Release Typ No." is spelled this way here and in PerformAutomaticRead, and the
            // lookup works only while both strings match.
            unit.RegisterInputParam(new Param_Integer(), "Line Release Typ No.", "Type-No.", "Index number of the line release type", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Released Members No.", "Mem-No.", "Index numbers of the released members", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Released Surfaces No.", "Sur-No.", "Index numbers of the released surfaces", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Released Solids No.", "Solid-No.", "Index numbers of the released solids", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Release Location", "Rel Loc.", "Optional release location (ValueList)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Definition Nodes No.", "Def-No No.", "Optional input for definition nodes numbers", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment", "Optional comment", GH_ParamAccess.item);

            // Inputs[6] is the seventh registered input, "Release Location", so this index depends
            // on registration order.
            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.line_release_release_location));

            // All inputs are optional, so a release can be assembled from any subset, with the
            // empty ones keeping their defaults.
            unit.Inputs.ForEach(i => { i.Parameter.Optional = true; });

            // The extendable "More" menu is built after every input has been registered and made
            // optional.
            UtilitiesHelper.SetExtendableMenu(unit, 0, "More", 5, 8, true, true);
        }
        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Line Release", "Line Release", "RFEM Line Release");
        }

        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Line_Release line_release)
        {
            int no = default;
            // The lists start empty rather than null, so ToArray below yields an empty array when
            // no data arrives.
            List<int> lines = new List<int>();
            int line_release_type = default;
            List<int> released_members = new List<int>();
            List<int> released_surfaces = new List<int>();
            List<int> released_solids = new List<int>();
            int release_location = default;
            List<int> use_nodes_as_definition_nodes = new List<int>();
            string comment = "";

            line_release.noSpecified = DA.GetData("Line Release No.", ref no);
            // GetDataList returns true only when the input delivered data, and that becomes the
            // Specified flag. For example, with no lines connected, linesSpecified is false and
            // lines becomes an empty array.
            line_release.linesSpecified = DA.GetDataList("Line No.", lines);
            line_release.line_release_typeSpecified = DA.GetData("Line Release Typ No.", ref line_release_type);
            line_release.released_membersSpecified = DA.GetDataList("Released Members No.", released_members);
            line_release.released_surfacesSpecified = DA.GetDataList("Released Surfaces No.", released_surfaces);
            line_release.released_solidsSpecified = DA.GetDataList("Released Solids No.", released_solids);
            line_release.release_locationSpecified = DA.GetData("Release Location", ref release_location);
            line_release.use_nodes_as_definition_nodesSpecified = DA.GetDataList("Definition Nodes No.", use_nodes_as_definition_nodes);
            line_release.commentSpecified = DA.GetData("Comment", ref comment);

            line_release.no = no;
            line_release.lines = lines.ToArray();
            line_release.line_release_type = line_release_type;
            line_release.released_members = released_members.ToArray();
            line_release.released_surfaces = released_surfaces.ToArray();
            line_release.released_solids = released_solids.ToArray();
            // The location integer is cast unchecked to the enum, so an empty input gives the
            // member with value 0.
            line_release.release_location = (Zennefen.WS.Rfem6.Model.line_release_release_location)release_location;
            line_release.use_nodes_as_definition_nodes = use_nodes_as_definition_nodes.ToArray();
            line_release.comment = comment;
        }
    }
}
