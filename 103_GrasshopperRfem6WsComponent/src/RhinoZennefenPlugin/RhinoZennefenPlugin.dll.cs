/*
 * Keeps an in-memory copy of a structural model as lists of web-service objects, reads it from an
 * RfemModelClient, writes it back, and hands out object numbers for new items. ReadFromWebServices
 * first asks for the numbers of each object type that allowedObjects permits. It then narrows
 * node, line and surface numbers with RestrictReadingNumbers and fetches every object into its
 * list_ property, while WriteToWebServices sends those lists back in a fixed order. AddOrGetNode
 * and AddOrGetLine reuse an equal node or line found in the Nodes and Lines sets instead of
 * numbering a duplicate, and the AddOrGet_ support and hinge methods merge new assignments into an
 * equal cached object. The Max counters are shared state that every numbering method reads and
 * raises, and two static AutoMapper mappers convert between Goo_ wrapper types and the web-service
 * types.
 */
using AutoMapper;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using GrasshopperRfem6WsComponent;
using GrasshopperRfem6WsComponent.GH_RfemFilter;
using GrasshopperRfem6WsComponent.WS_Comparers;
using Rhino;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RhinoZennefenPlugin
{
    /// <summary>
    /// Shared cache between reading, building and writing. The list_ properties hold model objects
    /// in the service's own types, the object_numbers_ lists hold numbers found during a read, and
    /// the Max counters track the highest numbers taken so new objects get fresh ones. An instance
    /// carries state across calls, so a second read keeps the number lists of any object type that
    /// was not allowed in that read.
    /// </summary>
    public class RfemWsCache
    {
        /// <summary>
        /// Per-type counters start at 0, so the first generated number is 1. Each holds the largest
        /// number taken so far, not a count of objects. In this class only MaxNodalSupportNo,
        /// MaxLineSupportNo and MaxLineHingeNo are read and raised, by the AddOrGet_ methods, and
        /// ReadFromWebServices does not set any of them from the numbers it reads.
        /// </summary>
        public int MaxMaterialNo { get; set; }
        public int MaxCrossSectionNo { get; set; }
        public int MaxThicknessNo { get; set; }
        public int MaxMemberNo { get; set; }
        public int MaxSolidNo { get; set; }
        public int MaxMemberSetNo { get; set; }
        public int MaxNodalSupportNo { get; set; }
        public int MaxNodalMeshRefinementNo { get; set; }
        public int MaxSurfaceResultsAdjustmentNo { get; set; }
        public int MaxSurfacesContactNo { get; set; }
        public int MaxRigidLinkNo { get; set; }
        public int MaxNodalReleaseNo { get; set; }
        public int MaxLineReleaseNo { get; set; }
        public int MaxLineSupportNo { get; set; }
        public int MaxLineMeshRefinementNo { get; set; }
        public int MaxLineHingeNo { get; set; }
        public int MaxMemberHingeNo { get; set; }
        public int MaxMemberEccentricityNo { get; set; }
        public int MaxMemberNonlinearityNo { get; set; }
        public int MaxMemberDefinableStiffnessNo { get; set; }
        public int MaxSurfaceSupportNo { get; set; }
        public int MaxSurfaceEccentricityNo { get; set; }
        public int MaxSurfaceMeshRefinementNo { get; set; }
        public int MaxSolidGasNo { get; set; }
        public int MaxSurfacesContactTypeNo { get; set; }
        public int MaxNodalReleaseTypeNo { get; set; }
        public int MaxLineReleaseTypeNo { get; set; }
        public int MaxImperfectionCaseNo { get; set; }
        public int MaxMemberImperfectionNo { get; set; }
        public int MaxMemberSetImperfectionNo { get; set; }
        public int MaxLoadCaseNo { get; set; }
        public int MaxDesignSituationNo { get; set; }
        public int MaxLoadCombinationNo { get; set; }
        public int MaxStaticAnalysisSettingsNo { get; set; }
        public int MaxNodalLoadNo { get; set; }
        public int MaxLineLoadNo { get; set; }
        public int MaxMemberLoadNo { get; set; }
        public int MaxSurfaceLoadNo { get; set; }
        public int MaxSolidLoadNo { get; set; }
        public int MaxOpeningLoadNo { get; set; }
        public int MaxMemberSetLoadNo { get; set; }
        public int MaxFreePolygonLoadNo { get; set; }
        public int MaxImposedNodalDeformationNo { get; set; }
        public int MaxImposedLineDeformationNo { get; set; }


        /// <summary>
        /// Accepts a node whose number the caller has fixed, but only if that number is above every
        /// node number taken so far. For example, with MaxNodeId at 10, a node numbered 10 or 7
        /// returns false without touching the set, and a node numbered 12 raises MaxNodeId to 12
        /// before Nodes is asked.
        /// </summary>
        public bool AddNodeWithSpecificNumber(Node node)
        {
            if (node.No <= MaxNodeId)
                return false;
            // The counter is raised before the set is tried, so if Nodes turns the node down as
            // equal to one it already holds, the method returns false but MaxNodeId stays at the
            // new value.
            MaxNodeId = node.No;
            return Nodes.Add(node);
        }

        /// <summary>
        /// Registers a nodal support for the given node numbers, reusing an equal support already
        /// in list_nodal_support instead of adding another. ComparerNodalSupport decides equality,
        /// so the fields it checks decide whether two supports merge. When a match is reused, the
        /// cached object is changed in place and the passed nodalSupport is neither changed nor
        /// stored. Otherwise the passed object itself is stored, with its nodes replaced by nodeIds
        /// and its number set according to idSpecified.
        /// </summary>
        public void AddOrGet_nodal_support(bool idSpecified, Zennefen.WS.Rfem6.Model.nodal_support nodalSupport, int[] nodeIds)
        {
            // FirstOrDefault returns the first match in list order, so if several equal supports
            // are present, only the earliest one receives the merged node numbers.
            var nodalSupportInCache = list_nodal_support.FirstOrDefault(l => ComparerNodalSupport.Equals(l, nodalSupport));
            // A match whose no is 0 counts as no match: the new support is numbered and appended,
            // and the unnumbered one stays in the list beside it.
            if (nodalSupportInCache != null && nodalSupportInCache.no != 0)
            {
                // The cached array is copied into a list, extended through
                // AddRangeWithoutDuplicity, sorted ascending and stored back as a new array, so
                // whatever order the merge leaves, for example {4, 9, 2}, is saved as {2, 4, 9}.
                var mergedNodeIds = nodalSupportInCache.nodes.ToList();
                mergedNodeIds.AddRangeWithoutDuplicity(nodeIds);
                mergedNodeIds.Sort();
                nodalSupportInCache.nodes = mergedNodeIds.ToArray();
            }
            else
            {
                // The array is stored by reference rather than copied, so later changes the caller
                // makes to nodeIds show up in the cached support.
                nodalSupport.nodes = nodeIds;
                var id = nodalSupport.no;
                // This assignment has already happened by the time the id check below throws, so a
                // rejected support leaves the list and counter unchanged but carries nodeIds in
                // its nodes.
                if (idSpecified)
                {
                    // A caller-fixed number must be strictly greater than every nodal support
                    // number taken so far, so fixed numbers have to arrive in rising order. With
                    // MaxNodalSupportNo at 3, number 5 is accepted and raises it to 5, after which
                    // either 4 or 5 throws.
                    if (MaxNodalSupportNo < id)
                    {
                        MaxNodalSupportNo = id;
                    }
                    else
                    {
                        throw new Exception($"Can't assign an id (multiple times) on nodal_support object, value:{id}");
                    }
                }
                else
                {
                    // Pre-increment overwrites whatever no the object carried: with
                    // MaxNodalSupportNo at 5, the support gets 6 and the counter becomes 6, so
                    // automatic numbers continue after any fixed ones.
                    nodalSupport.no = ++MaxNodalSupportNo;
                }

                list_nodal_support.Add(nodalSupport);
            }
        }

        /// <summary>
        /// Applies the same merge-or-add rule to line supports, keyed on ComparerLineSupport and
        /// MaxLineSupportNo. A cached equal support with a non-zero number gets the line numbers
        /// merged in; otherwise the passed object is numbered and appended with lineIds as its
        /// lines.
        /// </summary>
        public void AddOrGet_line_support(bool idSpecified, Zennefen.WS.Rfem6.Model.line_support lineSupport, int[] lineIds)
        {
            var lineSupportInCache = list_line_support.FirstOrDefault(l => ComparerLineSupport.Equals(l, lineSupport));
            if (lineSupportInCache != null && lineSupportInCache.no != 0)
            {
                // The merged numbers are sorted before being stored, so {7, 3} is saved as {3, 7}.
                // The array is replaced rather than edited, so any other holder of the old array
                // still sees the old numbers.
                var mergedLineIds = lineSupportInCache.lines.ToList();
                mergedLineIds.AddRangeWithoutDuplicity(lineIds);
                mergedLineIds.Sort();
                lineSupportInCache.lines = mergedLineIds.ToArray();
            }
            else
            {
                lineSupport.lines = lineIds;
                var id = lineSupport.no;
                // A fixed number must exceed MaxLineSupportNo: with the counter at 2, a support
                // numbered 2 throws, and after 8 is accepted the next automatic number is 9.
                if (idSpecified)
                {
                    if (MaxLineSupportNo < id)
                    {
                        MaxLineSupportNo = id;
                    }
                    else
                    {
                        throw new Exception($"Can't assign an id (multiple times) on line_support object, value:{id}");
                    }
                }
                else
                {
                    lineSupport.no = ++MaxLineSupportNo;
                }

                // The appended object is the caller's own instance, so later edits to lineSupport
                // change the cached entry and what WriteToWebServices sends.
                list_line_support.Add(lineSupport);
            }
        }

        /// <summary>
        /// Merges or adds a line hinge whose line assignment is a semicolon-separated string in
        /// assigned_to rather than an array. A cached hinge that ComparerLineHinge finds equal and
        /// that has a non-zero number absorbs the new line tokens, and the method returns early.
        /// Otherwise the passed hinge has its spaces stripped, is numbered under MaxLineHingeNo and
        /// is appended.
        /// </summary>
        public void AddOrGet_line_hinge(bool idSpecified, Zennefen.WS.Rfem6.Model.line_hinge lineHinge)
        {
            var lineHingeInCache = list_line_hinge.FirstOrDefault(l => ComparerLineHinge.Equals(l, lineHinge));
            if (lineHingeInCache != null && lineHingeInCache.no != 0)
            {
                // Incoming tokens have spaces removed and are split on ';' with empty entries
                // dropped, so "2; 5;;" gives 2 and 5. Tokens are compared as strings, so "05" and
                // "5" count as different lines.
                var mergedLineIds = lineHinge.assigned_to.Replace(" ","").Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                string mergedLineString = lineHingeInCache.assigned_to;
                foreach (var l in mergedLineIds)
                {
                    // The cached string is split again on every pass, so tokens appended earlier
                    // in this loop count as present. Trace: cached "1;2" and incoming "2; 5;5"
                    // give the tokens 2, 5 and 5. The 2 is already there, the first 5 produces
                    // "1;2;5", and the second 5 is then found and skipped.
                    if (!mergedLineString.Replace(" ", "").Split(';').Contains(l))
                    {
                        // New tokens go at the end in incoming order. Unlike the support methods,
                        // nothing is sorted, and any spaces already in the cached string stay in
                        // the stored value.
                        mergedLineString = mergedLineString + ";" + l;
                    }
                }
                lineHingeInCache.assigned_to = mergedLineString;
                return;
            }
            // Only a newly added hinge is stripped of spaces, because the merge branch above
            // returns before reaching this line.
            lineHinge.assigned_to = lineHinge.assigned_to.Replace(" ", "");
            if (idSpecified)
            {
                var id = lineHinge.no;
                // With MaxLineHingeNo at 4, a fixed number of 4 or lower throws; 6 is accepted and
                // the next automatic hinge becomes 7.
                if (MaxLineHingeNo < id)
                {
                    MaxLineHingeNo = id;
                }
                else
                {
                    throw new Exception($"Can't assign an id (multiple times) on line_hinge object, value:{id}");
                }
            }
            else
            {
                lineHinge.no = ++MaxLineHingeNo;
            }

            list_line_hinge.Add(lineHinge);
        }

        /// <summary>
        /// Narrows the node, line and surface number lists to what a number filter allows, so the
        /// later fetch asks the service only for those objects. For each of these three types it
        /// takes the first filter of the matching RfemFilter subtype. Later filters of the same
        /// subtype, filters for which IsForNumbers is false, and every other object type have no
        /// effect.
        /// </summary>
        public void RestrictReadingNumbers(List<RfemFilter> rfemFilters)
        {
            var rfemFilter = rfemFilters.FirstOrDefault(f => f is RfemFilter_Node);
            if (rfemFilter != null && rfemFilter.IsForNumbers())
            {
                var numbers = rfemFilter.GetNumbersOrRange();
                // Where keeps the read order and drops anything the filter does not list. For
                // example, read nodes {1, 2, 3, 4} with a filter giving {2, 4, 9} leave {2, 4},
                // and 9 never appears because the model did not report it.
                object_numbers_node = object_numbers_node.Where(n=>numbers.Contains(n)).ToList();
            }

            rfemFilter = rfemFilters.FirstOrDefault(f => f is RfemFilter_Line);
            if (rfemFilter != null && rfemFilter.IsForNumbers())
            {
                var numbers = rfemFilter.GetNumbersOrRange();
                object_numbers_line = object_numbers_line.Where(n=>numbers.Contains(n)).ToList();
            }

            rfemFilter = rfemFilters.FirstOrDefault(f => f is RfemFilter_Surface);
            if (rfemFilter != null && rfemFilter.IsForNumbers())
            {
                var numbers = rfemFilter.GetNumbersOrRange();
                object_numbers_surface = object_numbers_surface.Where(n=>numbers.Contains(n)).ToList();
            }
        }

        /// <summary>
        /// Holds the message from the last failed ReadFromWebServices call; it is null until a read
        /// fails.
        /// </summary>
        public string ReadError { get; set; }

        /// <summary>
        /// Loads the model in two phases inside one try. First it collects the numbers of each
        /// allowed object type, narrows them with RestrictReadingNumbers, and then fetches each
        /// object by number into its list_ property. It returns true when everything was read. On
        /// any exception it writes a message naming an object type into ReadError and returns
        /// false, leaving the lists assigned before the failure replaced and the rest as they were.
        /// </summary>
        public bool ReadFromWebServices(RfemModelClient rfemModel, Dictionary<string, bool> allowedObjects, List<RfemFilter> rfemFilters)
        {
            {
                // objectType only feeds the error message; it is updated as the work moves from
                // type to type, so the catch can say where the failure happened.
                object_types objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_BASIC_MATERIAL;
                try
                {
                    // Each check uses the dictionary indexer, so allowedObjects must contain every
                    // key tested here, or KeyNotFoundException ends the read. When a type is not
                    // allowed, its number list is left as it is: empty on a fresh cache, or the
                    // numbers from an earlier read, which the second phase then fetches again.
                    if (allowedObjects["Materials"])
                        object_numbers_material = rfemModel.get_all_object_numbers(objectType).ToList();

                    // objectType is assigned inside the call's argument, so it changes only when
                    // that request actually runs. During this phase the message therefore names
                    // the last type whose numbers were requested, and when a key lookup throws,
                    // that is the type before the one being checked.
                    if (allowedObjects["Cross Sections"])
                        object_numbers_cross_section = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_CROSS_SECTION).ToList();

                    if (allowedObjects["Thicknesses"])
                        object_numbers_thickness = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_THICKNESS).ToList();

                    if (allowedObjects["Nodes"])
                        object_numbers_node = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_NODE).ToList();

                    if (allowedObjects["Lines"])
                        object_numbers_line = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_LINE).ToList();

                    if (allowedObjects["Members"])
                        object_numbers_member = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_MEMBER).ToList();

                    if (allowedObjects["Surfaces"])
                        object_numbers_surface = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_SURFACE).ToList();

                    if (allowedObjects["Openings"])
                        object_numbers_opening = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_OPENING).ToList();

                    if (allowedObjects["Solids"])
                        object_numbers_solid = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_SOLID).ToList();

                    if (allowedObjects["Member Sets"])
                        object_numbers_member_set = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_MEMBER_SET).ToList();

                    if (allowedObjects["Nodal Supports"])
                        object_numbers_nodal_support = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_NODAL_SUPPORT).ToList();

                    if (allowedObjects["Nodal Mesh Refinements"])
                        object_numbers_nodal_mesh_refinement = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_NODAL_MESH_REFINEMENT).ToList();

                    if (allowedObjects["Surface Results Adjustments"])
                        object_numbers_surface_results_adjustment = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_SURFACE_RESULTS_ADJUSTMENT).ToList();

                    if (allowedObjects["Surfaces Contacts"])
                        object_numbers_surfaces_contact = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_SURFACES_CONTACT).ToList();

                    if (allowedObjects["Rigid Links"])
                        object_numbers_rigid_link = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_RIGID_LINK).ToList();

                    if (allowedObjects["Nodal Releases"])
                        object_numbers_nodal_release = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_NODAL_RELEASE).ToList();

                    if (allowedObjects["Line Releases"])
                        object_numbers_line_release = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_LINE_RELEASE).ToList();

                    if (allowedObjects["Line Supports"])
                        object_numbers_line_support = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_LINE_SUPPORT).ToList();

                    if (allowedObjects["Line Mesh Refinements"])
                        object_numbers_line_mesh_refinement = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_LINE_MESH_REFINEMENT).ToList();

                    if (allowedObjects["Line Hinges"])
                        object_numbers_line_hinge = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_LINE_HINGE).ToList();

                    if (allowedObjects["Member Hinges"])
                        object_numbers_member_hinge = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_MEMBER_HINGE).ToList();

                    if (allowedObjects["Member Eccentricities"])
                        object_numbers_member_eccentricity = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_MEMBER_ECCENTRICITY).ToList();

                    if (allowedObjects["Member Nonlinearities"])
                        object_numbers_member_nonlinearity = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_MEMBER_NONLINEARITY).ToList();

                    if (allowedObjects["Member Definable Stiffnesses"])
                        object_numbers_member_definable_stiffness = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_MEMBER_DEFINABLE_STIFFNESS).ToList();

                    if (allowedObjects["Surface Supports"])
                        object_numbers_surface_support = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_SURFACE_SUPPORT).ToList();

                    if (allowedObjects["Surface Eccentricities"])
                        object_numbers_surface_eccentricity = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_SURFACE_ECCENTRICITY).ToList();

                    if (allowedObjects["Surface Mesh Refinements"])
                        object_numbers_surface_mesh_refinement = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_SURFACE_MESH_REFINEMENT).ToList();

                    if (allowedObjects["Solid Gases"])
                        object_numbers_solid_gas = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_SOLID_GAS).ToList();

                    if (allowedObjects["Surfaces Contact Types"])
                        object_numbers_surfaces_contact_type = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_SURFACES_CONTACT_TYPE).ToList();

                    if (allowedObjects["Nodal Release Types"])
                        object_numbers_nodal_release_type = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_NODAL_RELEASE_TYPE).ToList();

                    if (allowedObjects["Line Release Types"])
                        object_numbers_line_release_type = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_LINE_RELEASE_TYPE).ToList();

                    if (allowedObjects["Imperfection Cases"])
                        object_numbers_imperfection_case = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_IMPERFECTION_CASE).ToList();

                    if (allowedObjects["Load Cases"])
                        object_numbers_load_case = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_LOAD_CASE).ToList();

                    if (allowedObjects["Design Situations"])
                        object_numbers_design_situation = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_DESIGN_SITUATION).ToList();

                    if (allowedObjects["Load Combinations"])
                        object_numbers_load_combination = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_LOAD_COMBINATION).ToList();

                    if (allowedObjects["Static Analysis Settings"])
                        object_numbers_static_analysis_settings = rfemModel.get_all_object_numbers(objectType = object_types.MODEL_OBJECT_STATIC_ANALYSIS_SETTINGS).ToList();

                    // Runs between the two phases, so objects excluded by a node, line or surface
                    // number filter are never fetched.
                    RestrictReadingNumbers(rfemFilters);

                    // From here on objectType is set before each fetch, so a failure is reported
                    // under the type being fetched. Every list_ property is reassigned to a new
                    // list, so objects from an earlier read, or appended by the AddOrGet_ methods,
                    // are dropped.
                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_BASIC_MATERIAL;
                    list_material = object_numbers_material.Select(no => rfemModel.get_material(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_CROSS_SECTION;
                    list_cross_section = object_numbers_cross_section.Select(no => rfemModel.get_cross_section(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_THICKNESS;
                    list_thickness = object_numbers_thickness.Select(no => rfemModel.get_thickness(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODE;
                    // Each get_ call is a separate request, so a model with N kept node numbers
                    // costs N requests here. Nodes read this way go into list_node only, not into
                    // the Nodes set that AddOrGetNode searches.
                    list_node = object_numbers_node.Select(no => rfemModel.get_node(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE;
                    list_line = object_numbers_line.Select(no => rfemModel.get_line(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER;
                    list_member = object_numbers_member.Select(no => rfemModel.get_member(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE;
                    list_surface = object_numbers_surface.Select(no => rfemModel.get_surface(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_OPENING;
                    list_opening = object_numbers_opening.Select(no => rfemModel.get_opening(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SOLID;
                    list_solid = object_numbers_solid.Select(no => rfemModel.get_solid(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_SET;
                    list_member_set = object_numbers_member_set.Select(no => rfemModel.get_member_set(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODAL_SUPPORT;
                    // This replaces list_nodal_support, the list AddOrGet_nodal_support searches,
                    // so supports added after a read can merge into supports that came from the
                    // model. The same holds for the line supports and line hinges read below.
                    list_nodal_support = object_numbers_nodal_support.Select(no => rfemModel.get_nodal_support(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODAL_MESH_REFINEMENT;
                    list_nodal_mesh_refinement = object_numbers_nodal_mesh_refinement.Select(no => rfemModel.get_nodal_mesh_refinement(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE_RESULTS_ADJUSTMENT;
                    list_surface_results_adjustment = object_numbers_surface_results_adjustment.Select(no => rfemModel.get_surface_results_adjustment(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACES_CONTACT;
                    list_surfaces_contact = object_numbers_surfaces_contact.Select(no => rfemModel.get_surfaces_contact(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_RIGID_LINK;
                    list_rigid_link = object_numbers_rigid_link.Select(no => rfemModel.get_rigid_link(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODAL_RELEASE;
                    list_nodal_release = object_numbers_nodal_release.Select(no => rfemModel.get_nodal_release(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_RELEASE;
                    list_line_release = object_numbers_line_release.Select(no => rfemModel.get_line_release(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_SUPPORT;
                    list_line_support = object_numbers_line_support.Select(no => rfemModel.get_line_support(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_MESH_REFINEMENT;
                    list_line_mesh_refinement = object_numbers_line_mesh_refinement.Select(no => rfemModel.get_line_mesh_refinement(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_HINGE;
                    // Line hinges keep assigned_to exactly as the service returns it;
                    // AddOrGet_line_hinge ignores spaces only when it compares tokens, not in the
                    // stored string.
                    list_line_hinge = object_numbers_line_hinge.Select(no => rfemModel.get_line_hinge(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_HINGE;
                    list_member_hinge = object_numbers_member_hinge.Select(no => rfemModel.get_member_hinge(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_ECCENTRICITY;
                    list_member_eccentricity = object_numbers_member_eccentricity.Select(no => rfemModel.get_member_eccentricity(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_NONLINEARITY;
                    list_member_nonlinearity = object_numbers_member_nonlinearity.Select(no => rfemModel.get_member_nonlinearity(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_DEFINABLE_STIFFNESS;
                    list_member_definable_stiffness = object_numbers_member_definable_stiffness.Select(no => rfemModel.get_member_definable_stiffness(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE_SUPPORT;
                    list_surface_support = object_numbers_surface_support.Select(no => rfemModel.get_surface_support(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE_ECCENTRICITY;
                    list_surface_eccentricity = object_numbers_surface_eccentricity.Select(no => rfemModel.get_surface_eccentricity(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE_MESH_REFINEMENT;
                    list_surface_mesh_refinement = object_numbers_surface_mesh_refinement.Select(no => rfemModel.get_surface_mesh_refinement(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SOLID_GAS;
                    list_solid_gas = object_numbers_solid_gas.Select(no => rfemModel.get_solid_gas(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACES_CONTACT_TYPE;
                    list_surfaces_contact_type = object_numbers_surfaces_contact_type.Select(no => rfemModel.get_surfaces_contact_type(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODAL_RELEASE_TYPE;
                    list_nodal_release_type = object_numbers_nodal_release_type.Select(no => rfemModel.get_nodal_release_type(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_RELEASE_TYPE;
                    list_line_release_type = object_numbers_line_release_type.Select(no => rfemModel.get_line_release_type(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_IMPERFECTION_CASE;
                    // The imperfection case numbers read here, after any gating by allowedObjects,
                    // drive the next two blocks, so on a fresh cache without "Imperfection Cases"
                    // no member or member set imperfections are read.
                    list_imperfection_case = object_numbers_imperfection_case.Select(no => rfemModel.get_imperfection_case(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_IMPERFECTION;
                    // Member imperfections have no allowedObjects key of their own. Their numbers
                    // are requested per imperfection case, and each one is fetched with its case
                    // number. The combined list is not deduplicated by no, so the same number can
                    // appear once per case.
                    list_member_imperfection = new List<member_imperfection>();
                    object_numbers_imperfection_case.ForEach(
                        icn =>
                        {
                            var object_numbers_member_imperfection = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_MEMBER_IMPERFECTION, icn).ToList();
                            list_member_imperfection.AddRange(object_numbers_member_imperfection.Select(no => rfemModel.get_member_imperfection(no, icn)));
                        }
                    );

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_SET_IMPERFECTION;
                    // Member set imperfections follow the same per-case pattern as the member
                    // imperfections above, into a list that is rebuilt from empty on every read.
                    list_member_set_imperfection = new List<member_set_imperfection>();
                    object_numbers_imperfection_case.ForEach(
                        icn =>
                        {
                            var object_numbers_member_set_imperfection = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_MEMBER_SET_IMPERFECTION, icn).ToList();
                            list_member_set_imperfection.AddRange(object_numbers_member_set_imperfection.Select(no => rfemModel.get_member_set_imperfection(no, icn)));
                        }
                    );

                    // Load cases read here also drive every load and imposed-deformation block
                    // below, so leaving out "Load Cases" on a fresh cache leaves all of those
                    // lists empty.
                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LOAD_CASE;
                    list_load_case = object_numbers_load_case.Select(no => rfemModel.get_load_case(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_DESIGN_SITUATION;
                    list_design_situation = object_numbers_design_situation.Select(no => rfemModel.get_design_situation(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LOAD_COMBINATION;
                    list_load_combination = object_numbers_load_combination.Select(no => rfemModel.get_load_combination(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_STATIC_ANALYSIS_SETTINGS;
                    list_static_analysis_settings = object_numbers_static_analysis_settings.Select(no => rfemModel.get_static_analysis_settings(no)).ToList();

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODAL_LOAD;
                    // For each load case, the numbers of nodal loads in that case are requested,
                    // and then each load is fetched with the case number. Example: load cases {1,
                    // 2}, where case 1 holds loads {1, 2} and case 2 holds load {1}, cost two
                    // number requests and three fetches and leave three loads in the list.
                    list_nodal_load = new List<nodal_load>();
                    object_numbers_load_case.ForEach(
                        lcn =>
                        {
                            var object_numbers_nodal_load = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_NODAL_LOAD, lcn).ToList();
                            list_nodal_load.AddRange(object_numbers_nodal_load.Select(no => rfemModel.get_nodal_load(no, lcn)));
                        }
                    );

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_LOAD;
                    // Line loads, and each load type after them, use the same per-case request
                    // pattern; the list is created fresh first, so an exception partway through
                    // leaves only the loads fetched before it.
                    list_line_load = new List<line_load>();
                    object_numbers_load_case.ForEach(
                        lcn =>
                        {
                            var object_numbers_line_load = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_LINE_LOAD, lcn).ToList();
                            list_line_load.AddRange(object_numbers_line_load.Select(no => rfemModel.get_line_load(no, lcn)));
                        }
                    );

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_LOAD;
                    list_member_load = new List<member_load>();
                    object_numbers_load_case.ForEach(
                        lcn =>
                        {
                            var object_numbers_member_load = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_MEMBER_LOAD, lcn).ToList();
                            list_member_load.AddRange(object_numbers_member_load.Select(no => rfemModel.get_member_load(no, lcn)));
                        }
                    );

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE_LOAD;
                    list_surface_load = new List<surface_load>();
                    object_numbers_load_case.ForEach(
                        lcn =>
                        {
                            var object_numbers_surface_load = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_SURFACE_LOAD, lcn).ToList();
                            list_surface_load.AddRange(object_numbers_surface_load.Select(no => rfemModel.get_surface_load(no, lcn)));
                        }
                    );

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SOLID_LOAD;
                    list_solid_load = new List<solid_load>();
                    object_numbers_load_case.ForEach(
                        lcn =>
                        {
                            var object_numbers_solid_load = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_SOLID_LOAD, lcn).ToList();
                            list_solid_load.AddRange(object_numbers_solid_load.Select(no => rfemModel.get_solid_load(no, lcn)));
                        }
                    );

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_OPENING_LOAD;
                    list_opening_load = new List<opening_load>();
                    object_numbers_load_case.ForEach(
                        lcn =>
                        {
                            var object_numbers_opening_load = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_OPENING_LOAD, lcn).ToList();
                            list_opening_load.AddRange(object_numbers_opening_load.Select(no => rfemModel.get_opening_load(no, lcn)));
                        }
                    );

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_SET_LOAD;
                    list_member_set_load = new List<member_set_load>();
                    object_numbers_load_case.ForEach(
                        lcn =>
                        {
                            var object_numbers_member_set_load = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_MEMBER_SET_LOAD, lcn).ToList();
                            list_member_set_load.AddRange(object_numbers_member_set_load.Select(no => rfemModel.get_member_set_load(no, lcn)));
                        }
                    );

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_FREE_POLYGON_LOAD;
                    list_free_polygon_load = new List<free_polygon_load>();
                    object_numbers_load_case.ForEach(
                        lcn =>
                        {
                            var object_numbers_free_polygon_load = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_FREE_POLYGON_LOAD, lcn).ToList();
                            list_free_polygon_load.AddRange(object_numbers_free_polygon_load.Select(no => rfemModel.get_free_polygon_load(no, lcn)));
                        }
                    );

                    // Imposed deformations are read per load case like the loads;
                    // WriteToWebServices later passes each item's own load_case when sending it
                    // back.
                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_IMPOSED_NODAL_DEFORMATION;
                    list_imposed_nodal_deformation = new List<imposed_nodal_deformation>();
                    object_numbers_load_case.ForEach(
                        lcn =>
                        {
                            var object_numbers_imposed_nodal_deformation = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_IMPOSED_NODAL_DEFORMATION, lcn).ToList();
                            list_imposed_nodal_deformation.AddRange(object_numbers_imposed_nodal_deformation.Select(no => rfemModel.get_imposed_nodal_deformation(no, lcn)));
                        }
                    );

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_IMPOSED_LINE_DEFORMATION;
                    list_imposed_line_deformation = new List<imposed_line_deformation>();
                    object_numbers_load_case.ForEach(
                        lcn =>
                        {
                            var object_numbers_imposed_line_deformation = rfemModel.get_all_object_numbers(object_types.MODEL_OBJECT_IMPOSED_LINE_DEFORMATION, lcn).ToList();
                            list_imposed_line_deformation.AddRange(object_numbers_imposed_line_deformation.Select(no => rfemModel.get_imposed_line_deformation(no, lcn)));
                        }
                    );

                    // Reached only when every request succeeded. ReadError is not cleared here, so
                    // a message from an earlier failed read is still there after a successful one.
                    return true;
                }
                catch (Exception ex)
                {
                    // Enum.GetName turns the recorded objectType into its member name. Only
                    // ex.Message is kept, so the exception type, stack trace and inner exceptions
                    // do not reach ReadError.
                    ReadError = "Error to read from web service, for object type: " + Enum.GetName(typeof(Zennefen.WS.Rfem6.Model.object_types), objectType) + ", message: " + ex.Message;
                    return false;
                }
            }
        }


        /// <summary>
        /// Holds the message from the last failed WriteToWebServices call; it is null until a write
        /// fails and is not reset by a later success.
        /// </summary>
        public string WriteError { get; set; }

        /// <summary>
        /// Sends every list_ property to the service, one set_ call per object, in a fixed order,
        /// and returns true when all calls succeed. At the first exception it stops, writes a
        /// message naming the current type into WriteError and returns false. Objects sent before
        /// that are not undone by this method. Objects go out with whatever no they carry, because
        /// this method assigns no numbers.
        /// </summary>
        public bool WriteToWebServices(RfemModelClient rfemModel)
        {
            {
                object_types objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_BASIC_MATERIAL;
                try
                {                   
                    // objectType is set before each list is sent, so a failure inside a ForEach is
                    // reported under that list's type.
                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_BASIC_MATERIAL;
                    // Each set_ call sends one object to the service.
                    list_material.ForEach(o => rfemModel.set_material(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_CROSS_SECTION;
                    list_cross_section.ForEach(o => rfemModel.set_cross_section(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_THICKNESS;
                    list_thickness.ForEach(o => rfemModel.set_thickness(o));

                    // Materials, cross sections and thicknesses go first. Each refinement or
                    // eccentricity list is placed just ahead of the geometry list beside it: nodal
                    // mesh refinements before nodes, line mesh refinements before lines, member
                    // eccentricities before members, and surface mesh refinements before surfaces.
                    // Reordering these changes which objects already exist on the service when
                    // each later one arrives.
                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODAL_MESH_REFINEMENT;
                    list_nodal_mesh_refinement.ForEach(o => rfemModel.set_nodal_mesh_refinement(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODE;
                    list_node.ForEach(o => rfemModel.set_node(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_MESH_REFINEMENT;
                    list_line_mesh_refinement.ForEach(o => rfemModel.set_line_mesh_refinement(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE;
                    list_line.ForEach(o => rfemModel.set_line(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_ECCENTRICITY;
                    list_member_eccentricity.ForEach(o => rfemModel.set_member_eccentricity(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER;
                    list_member.ForEach(o => rfemModel.set_member(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE_MESH_REFINEMENT;
                    list_surface_mesh_refinement.ForEach(o => rfemModel.set_surface_mesh_refinement(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE;
                    // Surfaces are sent after nodes, lines and members, and openings and solids
                    // follow them, so every geometry list has been written before any support or
                    // hinge below.
                    list_surface.ForEach(o => rfemModel.set_surface(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_OPENING;
                    list_opening.ForEach(o => rfemModel.set_opening(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SOLID;
                    list_solid.ForEach(o => rfemModel.set_solid(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_SET;
                    list_member_set.ForEach(o => rfemModel.set_member_set(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_SET;
                    list_member_set.ForEach(o => rfemModel.set_member_set(o));

                    // Supports, releases, hinges, eccentricities and similar assignments are sent
                    // only after all nodes, lines, members, surfaces, openings, solids and member
                    // sets, so the objects they attach to were already sent.
                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODAL_SUPPORT;
                    list_nodal_support.ForEach(o => rfemModel.set_nodal_support(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE_RESULTS_ADJUSTMENT;
                    list_surface_results_adjustment.ForEach(o => rfemModel.set_surface_results_adjustment(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACES_CONTACT;
                    list_surfaces_contact.ForEach(o => rfemModel.set_surfaces_contact(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODAL_RELEASE;
                    list_nodal_release.ForEach(o => rfemModel.set_nodal_release(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_RELEASE;
                    list_line_release.ForEach(o => rfemModel.set_line_release(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_SUPPORT;
                    list_line_support.ForEach(o => rfemModel.set_line_support(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_HINGE;
                    list_line_hinge.ForEach(o => rfemModel.set_line_hinge(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_HINGE;
                    list_member_hinge.ForEach(o => rfemModel.set_member_hinge(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_ECCENTRICITY;
                    list_member_eccentricity.ForEach(o => rfemModel.set_member_eccentricity(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_NONLINEARITY;
                    list_member_nonlinearity.ForEach(o => rfemModel.set_member_nonlinearity(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE_SUPPORT;
                    list_surface_support.ForEach(o => rfemModel.set_surface_support(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE_ECCENTRICITY;
                    list_surface_eccentricity.ForEach(o => rfemModel.set_surface_eccentricity(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SOLID_GAS;
                    list_solid_gas.ForEach(o => rfemModel.set_solid_gas(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACES_CONTACT_TYPE;
                    list_surfaces_contact_type.ForEach(o => rfemModel.set_surfaces_contact_type(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODAL_RELEASE_TYPE;
                    list_nodal_release_type.ForEach(o => rfemModel.set_nodal_release_type(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_RELEASE_TYPE;
                    list_line_release_type.ForEach(o => rfemModel.set_line_release_type(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_IMPERFECTION_CASE;
                    list_imperfection_case.ForEach(o => rfemModel.set_imperfection_case(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_IMPERFECTION;
                    // Member and member set imperfections are sent with their own
                    // imperfection_case value, so each one goes into the case it was read from or
                    // built for.
                    list_member_imperfection.ForEach(o => rfemModel.set_member_imperfection(o.imperfection_case, o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_SET_IMPERFECTION;
                    list_member_set_imperfection.ForEach(o => rfemModel.set_member_set_imperfection(o.imperfection_case, o));

                    // Load cases, design situations, load combinations and analysis settings are
                    // sent after the structural objects and before any load that names a load
                    // case.
                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LOAD_CASE;
                    list_load_case.ForEach(o => rfemModel.set_load_case(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_DESIGN_SITUATION;
                    list_design_situation.ForEach(o => rfemModel.set_design_situation(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LOAD_COMBINATION;
                    list_load_combination.ForEach(o => rfemModel.set_load_combination(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_STATIC_ANALYSIS_SETTINGS;
                    list_static_analysis_settings.ForEach(o => rfemModel.set_static_analysis_settings(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_IMPERFECTION_CASE;
                    list_imperfection_case.ForEach(o => rfemModel.set_imperfection_case(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_IMPERFECTION;
                    list_member_imperfection.ForEach(o => rfemModel.set_member_imperfection(o.imperfection_case, o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_NODAL_LOAD;
                    // Each load is sent under its own load_case, the same number used to fetch it
                    // in ReadFromWebServices, so loads from different cases that share a no are
                    // sent to their own cases.
                    list_nodal_load.ForEach(o => rfemModel.set_nodal_load(o.load_case, o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_LINE_LOAD;
                    list_line_load.ForEach(o => rfemModel.set_line_load(o.load_case, o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_LOAD;
                    list_member_load.ForEach(o => rfemModel.set_member_load(o.load_case, o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SURFACE_LOAD;
                    list_surface_load.ForEach(o => rfemModel.set_surface_load(o.load_case, o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_SOLID_LOAD;
                    list_solid_load.ForEach(o => rfemModel.set_solid_load(o.load_case, o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_OPENING_LOAD;
                    list_opening_load.ForEach(o => rfemModel.set_opening_load(o.load_case, o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_SET_LOAD;
                    list_member_set_load.ForEach(o => rfemModel.set_member_set_load(o.load_case, o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_FREE_POLYGON_LOAD;
                    list_free_polygon_load.ForEach(o => rfemModel.set_free_polygon_load(o.load_case, o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_IMPOSED_NODAL_DEFORMATION;
                    list_imposed_nodal_deformation.ForEach(o => rfemModel.set_imposed_nodal_deformation(o.load_case, o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_IMPOSED_LINE_DEFORMATION;
                    list_imposed_line_deformation.ForEach(o => rfemModel.set_imposed_line_deformation(o.load_case, o));

                    // Rigid links and member definable stiffnesses come last, after all loads; a
                    // failure here leaves every earlier list already written.
                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_RIGID_LINK;
                    list_rigid_link.ForEach(o => rfemModel.set_rigid_link(o));

                    objectType = Zennefen.WS.Rfem6.Model.object_types.MODEL_OBJECT_MEMBER_DEFINABLE_STIFFNESS;
                    list_member_definable_stiffness.ForEach(o => rfemModel.set_member_definable_stiffness(o));

                    return true;
                }
                catch (Exception ex)
                {
                    // Uses the same message shape as ReadError, naming the type whose list was
                    // being sent when the exception happened.
                    WriteError = "Error to write to web service, for object type: " + Enum.GetName(typeof(Zennefen.WS.Rfem6.Model.object_types), objectType) + ", message: " + ex.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// MaxNodeId is shared by AddOrGetNode and AddNodeWithSpecificNumber, and MaxLineId is used
        /// by AddOrGetLine. These properties start with Max too, so propertiesMax includes them
        /// alongside the per-type counters.
        /// </summary>
        public int MaxNodeId { get; set; }
        public int MaxLineId { get; set; }
        public int MaxSurfaceId { get; set; }
        public int MaxOpeningNo { get; set; }

        /// <summary>
        /// Returns the number of the node at p1, creating a node when Nodes holds no equal one. It
        /// takes the next number up front: with MaxNodeId at 4, a new point becomes node 5 and 5 is
        /// returned. If Nodes refuses it because an equal node exists, say node 3, the counter goes
        /// back to 4 and 3 is returned. meshRefinement and comment reach only a newly created node;
        /// an existing match keeps its own values.
        /// </summary>
        public int AddOrGetNode(Point3d p1, string comment = "", int meshRefinement = 0)
        {
            var newNode = CreateNode(++MaxNodeId, p1, meshRefinement, comment);
            if (Nodes.Add(newNode))
                return newNode.No;
            // Undoing the increment means a repeated point does not use up a number, so the next
            // new node still gets 5.
            MaxNodeId--;
            // This probe only drives the lookup: its No stays at the default, and TryGetValue
            // hands back the element stored in the set, so the returned number comes from the
            // stored node.
            Node node = new Node
            {
                X = p1.X,
                Y = p1.Y,
                Z = p1.Z,
                Comment = comment
            };
            Nodes.TryGetValue(node, out var existNode);
            // A zero number on the found node is raised as an exception rather than returned, so
            // callers never receive 0 as a node number from this method.
            if (existNode.No == 0) { throw new Exception("Could not find existing node in cache."); }
            return existNode.No;
        }

        public int AddOrGetLine(Zennefen.WS.Rfem6.Model.line line)
        {
            line.no = ++MaxLineId;
            var newLineLine = new Lineline() { line = line };
            if (Lines.Contains(newLineLine))
            {
                MaxLineId--;
                Lines.TryGetValue(newLineLine, out var existLineLine);
                return existLineLine.line.no;
            }
            else
            {
                // The wrapper holds the caller's line object itself, so later changes to that
                // object are visible through Lines.
                Lines.Add(newLineLine);
                return line.no;
            }
        }

        /// <summary>
        /// Builds a node from a point. A positive meshRefinement is copied and flagged as
        /// specified, while 0 or a negative value gives 0 with the flag false; for example, 3 gives
        /// (3, true) and -1 gives (0, false).
        /// </summary>
        private static Node CreateNode(int id, Point3d point3D, int meshRefinement = 0, string comment = "")
        {
            int MeshRef = meshRefinement > 0 ? meshRefinement : 0;
            bool MeshRefSpecified = meshRefinement > 0;
            return new()
            {
                No = id,
                X = point3D.X,
                Y = point3D.Y,
                Z = point3D.Z,
                Comment = comment,
                MeshRefinement = MeshRef,
                MeshRefinementSpecified = MeshRefSpecified
            };
        }

        /// <summary>
        /// One list per object type, each starting empty so WriteToWebServices can run on a cache
        /// that was never read. ReadFromWebServices replaces these list instances, and the
        /// AddOrGet_ methods search and extend list_nodal_support, list_line_support and
        /// list_line_hinge.
        /// </summary>
        public List<Zennefen.WS.Rfem6.Model.material> list_material { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.cross_section> list_cross_section { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.thickness> list_thickness { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.node> list_node { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.line> list_line { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.member> list_member { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.surface> list_surface { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.opening> list_opening { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.solid> list_solid { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.member_set> list_member_set { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.nodal_support> list_nodal_support { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.nodal_mesh_refinement> list_nodal_mesh_refinement { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.surface_results_adjustment> list_surface_results_adjustment { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.surfaces_contact> list_surfaces_contact { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.rigid_link> list_rigid_link { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.nodal_release> list_nodal_release { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.line_release> list_line_release { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.line_support> list_line_support { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.line_mesh_refinement> list_line_mesh_refinement { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.line_hinge> list_line_hinge { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.member_hinge> list_member_hinge { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.member_eccentricity> list_member_eccentricity { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.member_nonlinearity> list_member_nonlinearity { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.member_definable_stiffness> list_member_definable_stiffness { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.surface_support> list_surface_support { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.surface_eccentricity> list_surface_eccentricity { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.surface_mesh_refinement> list_surface_mesh_refinement { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.solid_gas> list_solid_gas { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.surfaces_contact_type> list_surfaces_contact_type { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.nodal_release_type> list_nodal_release_type { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.line_release_type> list_line_release_type { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.imperfection_case> list_imperfection_case { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.member_imperfection> list_member_imperfection { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.member_set_imperfection> list_member_set_imperfection { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.load_case> list_load_case { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.design_situation> list_design_situation { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.load_combination> list_load_combination { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.static_analysis_settings> list_static_analysis_settings { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.nodal_load> list_nodal_load { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.line_load> list_line_load { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.member_load> list_member_load { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.surface_load> list_surface_load { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.solid_load> list_solid_load { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.opening_load> list_opening_load { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.member_set_load> list_member_set_load { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.free_polygon_load> list_free_polygon_load { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.imposed_nodal_deformation> list_imposed_nodal_deformation { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.imposed_line_deformation> list_imposed_line_deformation { get; set; } = new();

        /// <summary>
        /// Maps Goo_ types to the web-service types. It is built once by the static initializer and
        /// shared by all instances. Most maps copy members by name, but each table type gets a map
        /// whose row member is filled field by field from the flat Goo_ object, because the service
        /// type keeps those values in a nested row object.
        /// </summary>
        public static IMapper Mapper { get; private set; } = new MapperConfiguration(cfg =>
        {
            cfg.CreateMap<Goo_Material, material>();
            // Every value is copied together with its Specified flag; a field left out of this
            // initializer would reach the row with its default value and a false flag.
            cfg.CreateMap<Goo_Material_Temperature, material_temperature_row>()
                .ForMember(dest => dest.row, src => src.MapFrom(src => new material_temperature() 
                {
                    elasticity_modulus_global = src.elasticity_modulus_global,
                    elasticity_modulus_globalSpecified = src.elasticity_modulus_globalSpecified,
                    shear_modulus_global = src.shear_modulus_global,
                    shear_modulus_globalSpecified = src.shear_modulus_globalSpecified,
                    poisson_ratio_global = src.poisson_ratio_global,
                    poisson_ratio_globalSpecified = src.poisson_ratio_globalSpecified,
                    specific_weight = src.specific_weight,
                    specific_weightSpecified = src.specific_weightSpecified,
                    mass_density = src.mass_density,
                    mass_densitySpecified = src.mass_densitySpecified,
                    thermal_expansion_coefficient_global = src.thermal_expansion_coefficient_global,
                    thermal_expansion_coefficient_globalSpecified = src.thermal_expansion_coefficient_globalSpecified,
                    elasticity_modulus_x = src.elasticity_modulus_x,
                    elasticity_modulus_xSpecified = src.elasticity_modulus_xSpecified,
                    elasticity_modulus_y = src.elasticity_modulus_y,
                    elasticity_modulus_ySpecified = src.elasticity_modulus_ySpecified,
                    elasticity_modulus_z = src.elasticity_modulus_z,
                    elasticity_modulus_zSpecified = src.elasticity_modulus_zSpecified,
                    shear_modulus_yz = src.shear_modulus_yz,
                    shear_modulus_yzSpecified = src.shear_modulus_yzSpecified,
                    shear_modulus_xz = src.shear_modulus_xz,
                    shear_modulus_xzSpecified = src.shear_modulus_xzSpecified,
                    shear_modulus_xy = src.shear_modulus_xy,
                    shear_modulus_xySpecified = src.shear_modulus_xySpecified,
                    poisson_ratio_xy = src.poisson_ratio_xy,
                    poisson_ratio_xySpecified = src.poisson_ratio_xySpecified,
                    poisson_ratio_yx = src.poisson_ratio_yx,
                    poisson_ratio_yxSpecified = src.poisson_ratio_yxSpecified,
                    thermal_expansion_coefficient_x = src.thermal_expansion_coefficient_x,
                    thermal_expansion_coefficient_xSpecified = src.thermal_expansion_coefficient_xSpecified,
                    thermal_expansion_coefficient_y = src.thermal_expansion_coefficient_y,
                    thermal_expansion_coefficient_ySpecified = src.thermal_expansion_coefficient_ySpecified,
                    division_multiplication_factor = src.division_multiplication_factor,
                    division_multiplication_factorSpecified = src.division_multiplication_factorSpecified,
                }));

            cfg.CreateMap<Goo_Cross_Section, cross_section>();
            cfg.CreateMap<Goo_Thickness, thickness>();
            // The same row pattern applies to thickness layers; thickness_type_or_id and comment
            // are copied without a Specified partner.
            cfg.CreateMap<Goo_Thickness_Layers_Reference_Table, thickness_layers_reference_table_row>()
                .ForMember(dest => dest.row, src => src.MapFrom(src => new thickness_layers_reference_table() 
                {
                    thickness_type_or_id = src.thickness_type_or_id,
                    material = src.material,
                    materialSpecified = src.materialSpecified,
                    thickness = src.thickness,
                    thicknessSpecified = src.thicknessSpecified,
                    angle = src.angle,
                    angleSpecified = src.angleSpecified,
                    comment = src.comment,
                }));

            // Goo_Node to node relies on name matching only; unlike the reverse map in
            // MapperToGoo, no rule here turns a point into coordinates.
            cfg.CreateMap<Goo_Node, node>();
            cfg.CreateMap<Goo_Line, line>();
            cfg.CreateMap<Goo_Member, member>();
            cfg.CreateMap<Goo_Surface, surface>();
            cfg.CreateMap<Goo_Opening, opening>();
            cfg.CreateMap<Goo_Solid, solid>();
            cfg.CreateMap<Goo_Member_Set, member_set>();
            cfg.CreateMap<Goo_Nodal_Support, nodal_support>();
            cfg.CreateMap<Goo_Nodal_Mesh_Refinement, nodal_mesh_refinement>();
            cfg.CreateMap<Goo_Surface_Results_Adjustment, surface_results_adjustment>();
            cfg.CreateMap<Goo_Surfaces_Contact, surfaces_contact>();
            cfg.CreateMap<Goo_Rigid_Link, rigid_link>();
            cfg.CreateMap<Goo_Nodal_Release, nodal_release>();
            cfg.CreateMap<Goo_Line_Release, line_release>();
            cfg.CreateMap<Goo_Line_Support, line_support>();
            cfg.CreateMap<Goo_Line_Mesh_Refinement, line_mesh_refinement>();
            cfg.CreateMap<Goo_Line_Hinge, line_hinge>();
            cfg.CreateMap<Goo_Member_Hinge, member_hinge>();
            cfg.CreateMap<Goo_Member_Eccentricity, member_eccentricity>();
            cfg.CreateMap<Goo_Member_Nonlinearity, member_nonlinearity>();
            cfg.CreateMap<Goo_Member_Definable_Stiffness, member_definable_stiffness>();
            cfg.CreateMap<Goo_Surface_Support, surface_support>();
            cfg.CreateMap<Goo_Surface_Eccentricity, surface_eccentricity>();
            cfg.CreateMap<Goo_Surface_Mesh_Refinement, surface_mesh_refinement>();
            cfg.CreateMap<Goo_Solid_Gas, solid_gas>();
            cfg.CreateMap<Goo_Surfaces_Contact_Type, surfaces_contact_type>();
            cfg.CreateMap<Goo_Nodal_Release_Type, nodal_release_type>();
            cfg.CreateMap<Goo_Line_Release_Type, line_release_type>();
            cfg.CreateMap<Goo_Imperfection_Case, imperfection_case>();
            // Imperfection case items use the same flat-to-row pattern: name, factor and
            // operator_type are copied with their Specified flags into a new row.
            cfg.CreateMap<Goo_Imperfection_Case_Imperfection_Cases_Items, imperfection_case_imperfection_cases_items_row>()
                .ForMember(dest => dest.row, src => src.MapFrom(src => new imperfection_case_imperfection_cases_items() 
                {
                    name = src.name,
                    nameSpecified = src.nameSpecified,
                    factor = src.factor,
                    factorSpecified = src.factorSpecified,
                    operator_type = src.operator_type,
                    operator_typeSpecified = src.operator_typeSpecified
                }));

            cfg.CreateMap<Goo_Member_Imperfection, member_imperfection>();
            cfg.CreateMap<Goo_Member_Set_Imperfection, member_set_imperfection>();
            cfg.CreateMap<Goo_Load_Case, load_case>();
            cfg.CreateMap<Goo_Design_Situation, design_situation>();
            cfg.CreateMap<Goo_Load_Combination, load_combination>();
            // Load combination items carry only load_case and factor into the row; other row
            // fields keep their defaults.
            cfg.CreateMap<Goo_Load_Combination_Items, load_combination_items_row>()
                .ForMember(dest => dest.row, src => src.MapFrom(src => new load_combination_items() 
                {
                    load_case = src.load_case,
                    load_caseSpecified = src.load_caseSpecified,
                    factor = src.factor,
                    factorSpecified = src.factorSpecified

                }));

            cfg.CreateMap<Goo_Static_Analysis_Settings, static_analysis_settings>();
            cfg.CreateMap<Goo_Nodal_Load, nodal_load>();
            cfg.CreateMap<Goo_Line_Load, line_load>();
            cfg.CreateMap<Goo_Member_Load, member_load>();
            cfg.CreateMap<Goo_Surface_Load, surface_load>();
            // Varying surface load parameters follow the row pattern, copying distance,
            // delta_distance and magnitude with their flags.
            cfg.CreateMap<Goo_Surface_Load_Varying_Load_Parameters, surface_load_varying_load_parameters_row>()
                .ForMember(dest => dest.row, src => src.MapFrom(src => new surface_load_varying_load_parameters() 
                {
                    distance = src.distance,
                    distanceSpecified = src.distanceSpecified,
                    delta_distance = src.delta_distance,
                    delta_distanceSpecified = src.delta_distanceSpecified,
                    magnitude = src.magnitude,
                    magnitudeSpecified = src.magnitudeSpecified,
                }));

            cfg.CreateMap<Goo_Solid_Load, solid_load>();
            cfg.CreateMap<Goo_Opening_Load, opening_load>();
            cfg.CreateMap<Goo_Member_Set_Load, member_set_load>();
            cfg.CreateMap<Goo_Free_Polygon_Load, free_polygon_load>();
            // Free polygon load corners are copied as first and second coordinate pairs into each
            // row.
            cfg.CreateMap<Goo_Free_Polygon_Load_Load_Location, free_polygon_load_load_location_row>()
                .ForMember(dest => dest.row, src => src.MapFrom(src => new free_polygon_load_load_location() 
                {
                    first_coordinate = src.first_coordinate,
                    first_coordinateSpecified = src.first_coordinateSpecified,
                    second_coordinate = src.second_coordinate,
                    second_coordinateSpecified = src.second_coordinateSpecified,
                }));

            cfg.CreateMap<Goo_Imposed_Nodal_Deformation, imposed_nodal_deformation>();
            cfg.CreateMap<Goo_Imposed_Line_Deformation, imposed_line_deformation>();
            // Vector3d maps to vector_3d by matching member names, since there is no explicit
            // member rule.
            cfg.CreateMap<Vector3d, vector_3d>();
        }).CreateMapper();

        /// <summary>
        /// Maps in the reverse direction, from service types to Goo_ types. For tables,
        /// IncludeMembers lifts the fields of the nested row into the flat Goo_ object, using the
        /// paired map from the row's inner type. That inner map is declared with MemberList.None,
        /// so AutoMapper's configuration validation does not check its destination members.
        /// </summary>
        public static IMapper MapperToGoo { get; private set; } = new MapperConfiguration(cfg =>
        {
            cfg.CreateMap<material, Goo_Material>();
            cfg.CreateMap<material_temperature_row, Goo_Material_Temperature>().IncludeMembers(src => src.row);
            cfg.CreateMap<material_temperature, Goo_Material_Temperature>(MemberList.None);

            cfg.CreateMap<cross_section, Goo_Cross_Section>();
            cfg.CreateMap<thickness, Goo_Thickness>();
            cfg.CreateMap<thickness_layers_reference_table_row, Goo_Thickness_Layers_Reference_Table>().IncludeMembers(src => src.row);
            cfg.CreateMap<thickness_layers_reference_table, Goo_Thickness_Layers_Reference_Table>(MemberList.None);

            // A node carries its position as global_coordinate_1 to global_coordinate_3, and they
            // become a Rhino Point3d in point3d; for example, 1, 2 and 3 give the point (1, 2, 3).
            cfg.CreateMap<node, Goo_Node>().
                ForMember(dest => dest.point3d, src => src.MapFrom(src => new Point3d(src.global_coordinate_1, src.global_coordinate_2, src.global_coordinate_3)));
            cfg.CreateMap<line, Goo_Line>();
            cfg.CreateMap<member, Goo_Member>();
            cfg.CreateMap<surface, Goo_Surface>();
            cfg.CreateMap<opening, Goo_Opening>();
            cfg.CreateMap<solid, Goo_Solid>();
            cfg.CreateMap<member_set, Goo_Member_Set>();
            cfg.CreateMap<nodal_support, Goo_Nodal_Support>();
            cfg.CreateMap<nodal_mesh_refinement, Goo_Nodal_Mesh_Refinement>();
            cfg.CreateMap<surface_results_adjustment, Goo_Surface_Results_Adjustment>();
            cfg.CreateMap<surfaces_contact, Goo_Surfaces_Contact>();
            cfg.CreateMap<rigid_link, Goo_Rigid_Link>();
            cfg.CreateMap<nodal_release, Goo_Nodal_Release>();
            cfg.CreateMap<line_release, Goo_Line_Release>();
            cfg.CreateMap<line_support, Goo_Line_Support>();
            cfg.CreateMap<line_mesh_refinement, Goo_Line_Mesh_Refinement>();
            cfg.CreateMap<line_hinge, Goo_Line_Hinge>();
            cfg.CreateMap<member_hinge, Goo_Member_Hinge>();
            cfg.CreateMap<member_eccentricity, Goo_Member_Eccentricity>();
            cfg.CreateMap<member_nonlinearity, Goo_Member_Nonlinearity>();
            cfg.CreateMap<member_definable_stiffness, Goo_Member_Definable_Stiffness>();
            cfg.CreateMap<surface_support, Goo_Surface_Support>();
            cfg.CreateMap<surface_eccentricity, Goo_Surface_Eccentricity>();
            cfg.CreateMap<surface_mesh_refinement, Goo_Surface_Mesh_Refinement>();
            cfg.CreateMap<solid_gas, Goo_Solid_Gas>();
            cfg.CreateMap<surfaces_contact_type, Goo_Surfaces_Contact_Type>();
            cfg.CreateMap<nodal_release_type, Goo_Nodal_Release_Type>();
            cfg.CreateMap<line_release_type, Goo_Line_Release_Type>();
            cfg.CreateMap<imperfection_case, Goo_Imperfection_Case>();
            cfg.CreateMap<imperfection_case_imperfection_cases_items_row, Goo_Imperfection_Case_Imperfection_Cases_Items>().IncludeMembers(src => src.row);
            cfg.CreateMap<imperfection_case_imperfection_cases_items, Goo_Imperfection_Case_Imperfection_Cases_Items>(MemberList.None);
            cfg.CreateMap<member_imperfection, Goo_Member_Imperfection>();
            cfg.CreateMap<member_set_imperfection, Goo_Member_Set_Imperfection>();
            cfg.CreateMap<load_case, Goo_Load_Case>();
            cfg.CreateMap<design_situation, Goo_Design_Situation>();
            cfg.CreateMap<load_combination, Goo_Load_Combination>();
            cfg.CreateMap<load_combination_items_row, Goo_Load_Combination_Items>().IncludeMembers(src => src.row);
            cfg.CreateMap<load_combination_items, Goo_Load_Combination_Items>(MemberList.None);
            cfg.CreateMap<static_analysis_settings, Goo_Static_Analysis_Settings>();
            cfg.CreateMap<nodal_load, Goo_Nodal_Load>();
            cfg.CreateMap<line_load, Goo_Line_Load>();
            cfg.CreateMap<member_load, Goo_Member_Load>();
            cfg.CreateMap<surface_load, Goo_Surface_Load>();
            cfg.CreateMap<surface_load_varying_load_parameters_row, Goo_Surface_Load_Varying_Load_Parameters>().IncludeMembers(src => src.row);
            cfg.CreateMap<surface_load_varying_load_parameters, Goo_Surface_Load_Varying_Load_Parameters>(MemberList.None);
            cfg.CreateMap<solid_load, Goo_Solid_Load>();
            cfg.CreateMap<opening_load, Goo_Opening_Load>();
            cfg.CreateMap<member_set_load, Goo_Member_Set_Load>();
            cfg.CreateMap<free_polygon_load, Goo_Free_Polygon_Load>();
            cfg.CreateMap<free_polygon_load_load_location_row, Goo_Free_Polygon_Load_Load_Location>().IncludeMembers(src => src.row);
            cfg.CreateMap<free_polygon_load_load_location, Goo_Free_Polygon_Load_Load_Location>(MemberList.None);
            cfg.CreateMap<imposed_nodal_deformation, Goo_Imposed_Nodal_Deformation>();
            cfg.CreateMap<imposed_line_deformation, Goo_Imposed_Line_Deformation>(); 
            cfg.CreateMap<vector_3d, Vector3d>();
        }).CreateMapper();

        /// <summary>
        /// Collected once by reflection: every public property whose name starts with Max, which is
        /// the 48 counters declared in this class. Renaming a counter so it no longer starts with
        /// Max removes it from this list, and any new property named Max-something is added to it.
        /// </summary>
        public static List<System.Reflection.PropertyInfo> propertiesMax = typeof(RfemWsCache).GetProperties().Where(p => p.Name.StartsWith("Max")).ToList();

        public bool SplitPolyline { get; set; } = true;

        /// <summary>
        /// The lookup set behind AddOrGetNode and AddNodeWithSpecificNumber, built with
        /// NodesEqualityComparer(0.0005); both methods rely on Add returning false for a node the
        /// comparer treats as equal. It is separate from list_node and is not filled by
        /// ReadFromWebServices.
        /// </summary>
        public HashSet<Node> Nodes { get; set; } = new HashSet<Node>(new NodesEqualityComparer(0.0005));
        /// <summary>
        /// Uses Lineline's own equality, since no comparer is passed; AddOrGetLine depends on
        /// Contains and TryGetValue agreeing on what counts as the same line.
        /// </summary>
        public HashSet<Lineline> Lines { get; set; } = new HashSet<Lineline>();
        public List<Zennefen.WS.Rfem6.Model.surface> Surfaces { get; set; } = new();
        public List<Zennefen.WS.Rfem6.Model.opening> Openings { get; set; } = new();

        #region ReadCache
        /// <summary>
        /// Numbers found in the first read phase, one list per type; RestrictReadingNumbers later
        /// narrows the node, line and surface lists. No list here holds imperfection or load
        /// numbers, which are requested per case and used only inside the read.
        /// </summary>
        public List<int> object_numbers_material { get; set; } = new List<int>();
        public List<int> object_numbers_cross_section { get; set; } = new List<int>();
        public List<int> object_numbers_thickness { get; set; } = new List<int>();
        public List<int> object_numbers_node { get; set; } = new List<int>();
        public List<int> object_numbers_line { get; set; } = new List<int>();
        public List<int> object_numbers_member { get; set; } = new List<int>();
        public List<int> object_numbers_surface { get; set; } = new List<int>();
        public List<int> object_numbers_opening { get; set; } = new List<int>();
        public List<int> object_numbers_solid { get; set; } = new List<int>();
        public List<int> object_numbers_member_set { get; set; } = new List<int>();
        public List<int> object_numbers_nodal_support { get; set; } = new List<int>();
        public List<int> object_numbers_nodal_mesh_refinement { get; set; } = new List<int>();
        public List<int> object_numbers_surface_results_adjustment { get; set; } = new List<int>();
        public List<int> object_numbers_surfaces_contact { get; set; } = new List<int>();
        public List<int> object_numbers_rigid_link { get; set; } = new List<int>();
        public List<int> object_numbers_nodal_release { get; set; } = new List<int>();
        public List<int> object_numbers_line_release { get; set; } = new List<int>();
        public List<int> object_numbers_line_support { get; set; } = new List<int>();
        public List<int> object_numbers_line_mesh_refinement { get; set; } = new List<int>();
        public List<int> object_numbers_line_hinge { get; set; } = new List<int>();
        public List<int> object_numbers_member_hinge { get; set; } = new List<int>();
        public List<int> object_numbers_member_eccentricity { get; set; } = new List<int>();
        public List<int> object_numbers_member_nonlinearity { get; set; } = new List<int>();
        public List<int> object_numbers_member_definable_stiffness { get; set; } = new List<int>();
        public List<int> object_numbers_surface_support { get; set; } = new List<int>();
        public List<int> object_numbers_surface_eccentricity { get; set; } = new List<int>();
        public List<int> object_numbers_surface_mesh_refinement { get; set; } = new List<int>();
        public List<int> object_numbers_solid_gas { get; set; } = new List<int>();
        public List<int> object_numbers_surfaces_contact_type { get; set; } = new List<int>();
        public List<int> object_numbers_nodal_release_type { get; set; } = new List<int>();
        public List<int> object_numbers_line_release_type { get; set; } = new List<int>();
        public List<int> object_numbers_imperfection_case { get; set; } = new List<int>();
        public List<int> object_numbers_load_case { get; set; } = new List<int>();
        public List<int> object_numbers_design_situation { get; set; } = new List<int>();
        public List<int> object_numbers_load_combination { get; set; } = new List<int>();
        public List<int> object_numbers_static_analysis_settings { get; set; } = new List<int>();

        /// <summary>
        /// Comparer instances consulted by the AddOrGet_ methods; replacing one changes which
        /// cached supports or hinges count as equal, and so which ones get merged instead of added.
        /// </summary>
        public ComparerLineHinge ComparerLineHinge { get; set; } = new ComparerLineHinge();
        public ComparerLineSupport ComparerLineSupport { get; set; } = new ComparerLineSupport();
        public ComparerNodalSupport ComparerNodalSupport { get; set; } = new ComparerNodalSupport();

        #endregion
    }
}
