/*
 * Defines the Assemble mode of a nodal release component: eight optional inputs and one generic
 * output. Four of the inputs are lists of node, member, surface and solid numbers.
 * registerEvaluationUnits registers the unit and then attaches its parameters. The read routine
 * gathers every input by name into locals and sets the object's Specified flags from whether data
 * arrived. It then stores the lists as arrays and the location as an enum.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GrasshopperRfem6WsComponent
{
    public class SubComponent_NodalRelease_Assemble : SubComponent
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
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Assemble Nodal Release.", null);
            unitManager.RegisterUnit(unit);

            SetInput(unit);
            SetOutput(unit);
        }

        public override void OnComponentLoaded()
        {
        }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Nodal Release No.", "No.",
                "Optional index number", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Nodes No.", "N-No.",
                "Index number of the nodes the release acts on", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Nodal Release Typ No.", "Type-No.",
                "Index number of the nodal release type", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Released Members No.", "Mem-No.",
                "Index numbers of the released members", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Released Surfaces No.", "Sur-No.",
                "Index numbers of the released surfaces", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Released Solids No.", "Solid-No.",
                "Index numbers of the released solids", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Integer(), "Release Location", "Rel Loc.",
                "Optional release location (ValueList)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Comment", "Comment",
                "Optional comment", GH_ParamAccess.item);

            // Index 6 is the Release Location input in the registration order above; moving a
            // registration changes which input gets this value list.
            unit.Inputs[6].EnumInput = UtilitiesHelper.GetEnumValues(typeof(Zennefen.WS.Rfem6.Model.nodal_release_release_location));

            // All inputs are optional, even the node list and the type number.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);
        }

        protected void SetOutput(EvaluationUnit unit)
        {
            unit.RegisterOutputParam(new Param_GenericObject(), "Nodal Release", "Nodal Release",
                "RFEM Nodal Release", GH_ParamAccess.item);
        }

        /// <summary>
        /// Reads all inputs first, then assigns every field regardless of its flag.
        /// </summary>
        private static void PerformAutomaticRead(IGH_DataAccess DA, Goo_Nodal_Release gooObject)
        {
            // The three integers start at 0, so an unconnected release location is cast from 0 and
            // an unconnected number or type yields 0.
            int release_location = 0;
            int nodal_release_no = release_location;
            int nodal_release_type = release_location;

            string comment = String.Empty;
            List<int> nodesNo = new List<int>();
            List<int> membersNo = new List<int>();
            List<int> surfacesNo = new List<int>();
            List<int> solidsNo = new List<int>();

            gooObject.noSpecified = DA.GetData("Nodal Release No.", ref nodal_release_no);
            // GetDataList fills the given list and returns whether data arrived. With nothing
            // connected the list stays empty and nodesSpecified becomes false.
            gooObject.nodesSpecified = DA.GetDataList("Nodes No.", nodesNo);
            gooObject.nodal_release_typeSpecified = DA.GetData("Nodal Release Typ No.", ref nodal_release_type);
            gooObject.released_membersSpecified = DA.GetDataList("Released Members No.", membersNo);
            gooObject.released_surfacesSpecified = DA.GetDataList("Released Surfaces No.", surfacesNo);
            gooObject.released_solidsSpecified = DA.GetDataList("Released Solids No.", solidsNo);
            gooObject.release_locationSpecified = DA.GetData("Release Location", ref release_location);
            gooObject.commentSpecified = DA.GetData("Comment", ref comment);

            gooObject.no = nodal_release_no;
            // ToArray copies each list into a new array, so an unconnected list input yields an
            // empty array rather than null.
            gooObject.nodes = nodesNo.ToArray();
            gooObject.nodal_release_type = nodal_release_type;
            gooObject.released_members = membersNo.ToArray();
            gooObject.released_surfaces = surfacesNo.ToArray();
            gooObject.released_solids = solidsNo.ToArray();
            gooObject.release_location = (Zennefen.WS.Rfem6.Model.nodal_release_release_location)release_location;
            gooObject.comment = comment;
        }
    }
}
