/*
 * Provides shared helpers for the Grasshopper components: turning an enum's members into strings,
 * fixed lists of display names for the model object kinds, grouping a range of a unit's input or
 * output plugs into one menu, and copying every object list of an export cache into the matching
 * goo collections. The helpers are static and keep no state between calls; the only shared data
 * are the three name arrays. MapToGooCache walks the cache one list at a time. For each object it
 * creates a new goo wrapper, lets the cache's mapper fill it, and adds it to the target
 * collection.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace GrasshopperRfem6WsComponent
{
    public static class UtilitiesHelper
    {
        /// <summary>
        /// Gets the enumeration values in a list of strings.
        /// </summary>
        /// <param name="type">Type of the enumeration.</param>
        /// <returns>List of strings.</returns>
        public static List<string> GetEnumValues(Type type)
        {
            // Enum.GetValues returns the members sorted by their underlying value, not by
            // declaration order, and each is turned into its member name. When two members share
            // one value, both entries print the same name, so the list can hold duplicates. A type
            // that is not an enum makes Enum.GetValues throw.
            var values = new List<string>();
            foreach (var value in Enum.GetValues(type))
            {
                values.Add(value.ToString());
            }

            return values;
        }

        /// <summary>
        /// Holds 48 names: the 31 in ObjectsPluralNamesBasic in the same order, followed by the 17
        /// load-related kinds. Callers that look names up by position depend on this order, so
        /// inserting an entry shifts every index after it.
        /// </summary>
        public static readonly string[] ObjectsPluralNames =
        {
            "Materials", "Cross Sections", "Thicknesses", "Nodes", "Lines", "Members", "Member Sets", "Surfaces", "Openings", "Solids",
            "Line Releases", "Nodal Supports", "Nodal Releases", "Line Supports", "Line Hinges", "Member Hinges", "Member Eccentricities",
            "Surface Supports", "Solid Gases", "Line Release Types", "Nodal Release Types", "Member Nonlinearities", "Member Definable Stiffnesses",
            "Surface Eccentricities", "Nodal Mesh Refinements", "Line Mesh Refinements", "Surface Mesh Refinements",
            "Surface Results Adjustments", "Surfaces Contacts", "Surfaces Contact Types", "Rigid Links",
            "Load Cases", "Design Situations", "Load Combinations", "Static Analysis Settings", "Nodal Loads", "Line Loads", "Member Loads",
            "Member Set Loads", "Surface Loads", "Solid Loads", "Opening Loads", "Free Polygon Loads", "Imposed Nodal Deformations", "Imposed Line Deformations",
            "Imperfection Cases", "Member Imperfections", "Member Set Imperfections"
        };
        /// <summary>
        /// Matches the first 31 entries of ObjectsPluralNames one for one, so an index below 31
        /// names the same kind in both arrays.
        /// </summary>
        public static readonly string[] ObjectsPluralNamesBasic =
        {
            "Materials", "Cross Sections", "Thicknesses", "Nodes", "Lines", "Members", "Member Sets", "Surfaces", "Openings", "Solids",
            "Line Releases", "Nodal Supports", "Nodal Releases", "Line Supports", "Line Hinges", "Member Hinges", "Member Eccentricities",
            "Surface Supports", "Solid Gases", "Line Release Types", "Nodal Release Types", "Member Nonlinearities", "Member Definable Stiffnesses",
            "Surface Eccentricities", "Nodal Mesh Refinements", "Line Mesh Refinements", "Surface Mesh Refinements",
            "Surface Results Adjustments", "Surfaces Contacts", "Surfaces Contact Types", "Rigid Links",
        };
        /// <summary>
        /// Holds the same 17 names as the tail of ObjectsPluralNames, but in a different order.
        /// "Imperfection Cases" sits at index 4 here and last-but-two in the full list, and
        /// "Imposed Line Deformations" moves to the end. Index 0 here therefore matches index 31
        /// there only for the first four entries.
        /// </summary>
        public static readonly string[] ObjectsPluralNamesLoads =
        {
            "Load Cases", "Design Situations", "Load Combinations", "Static Analysis Settings", "Imperfection Cases", "Nodal Loads", "Line Loads", "Member Loads",
            "Member Set Loads", "Surface Loads", "Solid Loads", "Opening Loads", "Free Polygon Loads", "Imposed Nodal Deformations",
            "Member Imperfections", "Member Set Imperfections", "Imposed Line Deformations",
        };

        /// <summary>
        /// Registers the plugs from start to end inclusive, taken from the unit's inputs or
        /// outputs, in one menu. The menu's open or closed state is set before the menu is added to
        /// the unit. Grouping is by position, so adding or removing a plug on the unit shifts every
        /// range that callers pass after it.
        /// </summary>
        public static void SetExtendableMenu(EvaluationUnit unit, int index, string name, int start, int end, bool isInputs = true, bool isCollapsed = true)
        {
            // The name goes to both the constructor and the Name property, so both carry the same
            // text.
            GH_ExtendableMenu menu = new GH_ExtendableMenu(index, name) { Name = name };

            if (isInputs)
            {
                // The count end - start + 1 makes the range inclusive. For example, start 2 and
                // end 5 give GetRange(2, 4), which registers plugs 2, 3, 4 and 5. With end equal
                // to start - 1 the count is zero and the menu has no plugs.
                unit.Inputs.GetRange(start, (end - start) + 1).ForEach(i => menu.RegisterInputPlug(i));
            }
            else
            {
                // Uses the same inclusive range as the inputs branch, applied to the output plugs.
                unit.Outputs.GetRange(start, (end - start) + 1).ForEach(i => menu.RegisterOutputPlug(i));
            }

            // Collapse and Expand are the two states a caller can choose here. The default,
            // isCollapsed = true, starts the menu closed.
            if (isCollapsed)
            {
                menu.Collapse();
            }
            else
            {
                menu.Expand();
            }

            // The menu is added only after its plugs and state are set.
            unit.AddMenu(menu);
        }


        /// <summary>
        /// Each source list is converted in its own order and appended to its own goo collection.
        /// The order of the statements does not matter because no collection depends on another.
        /// Nothing in gooCache is cleared here, so its collections keep whatever they held before
        /// this call. Passing the same pair twice adds every object twice.
        /// </summary>
        public static void MapToGooCache(RhinoZennefenPlugin.RfemWsCache exportCache, GooCache gooCache)
        {
            // Each object gets a new goo instance that the shared mapper fills from it. The source
            // object is not stored in the goo cache, only the instance the mapper filled.
            exportCache.list_material.ForEach(o => { var r = new Goo_Material(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.Materials.Add(r); });
            exportCache.list_cross_section.ForEach(o => { var r = new Goo_Cross_Section(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.CrossSections.Add(r); });
            exportCache.list_thickness.ForEach(o => { var r = new Goo_Thickness(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.Thicknesses.Add(r); });
            exportCache.list_node.ForEach(o => { var r = new Goo_Node(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.Nodes.Add(r); });
            exportCache.list_line.ForEach(o => { var r = new Goo_Line(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.Lines.Add(r); });
            exportCache.list_member.ForEach(o => { var r = new Goo_Member(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.Members.Add(r); });
            exportCache.list_surface.ForEach(o => { var r = new Goo_Surface(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.Surfaces.Add(r); });
            exportCache.list_opening.ForEach(o => { var r = new Goo_Opening(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.Openings.Add(r); });
            exportCache.list_solid.ForEach(o => { var r = new Goo_Solid(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.Solids.Add(r); });
            exportCache.list_member_set.ForEach(o => { var r = new Goo_Member_Set(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.MemberSets.Add(r); });

            // Supports, releases, hinges, eccentricities, mesh refinements, contacts and the other
            // attached properties follow the same pattern, one list each.
            exportCache.list_nodal_support.ForEach(o => { var r = new Goo_Nodal_Support(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.NodalSupports.Add(r); });
            exportCache.list_nodal_mesh_refinement.ForEach(o => { var r = new Goo_Nodal_Mesh_Refinement(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.NodalMeshRefinements.Add(r); });
            exportCache.list_surface_results_adjustment.ForEach(o => { var r = new Goo_Surface_Results_Adjustment(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.SurfaceResultsAdjustments.Add(r); });
            exportCache.list_surfaces_contact.ForEach(o => { var r = new Goo_Surfaces_Contact(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.SurfacesContacts.Add(r); });
            exportCache.list_rigid_link.ForEach(o => { var r = new Goo_Rigid_Link(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.RigidLinks.Add(r); });
            exportCache.list_nodal_release.ForEach(o => { var r = new Goo_Nodal_Release(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.NodalReleases.Add(r); });
            exportCache.list_line_release.ForEach(o => { var r = new Goo_Line_Release(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.LineReleases.Add(r); });
            exportCache.list_line_support.ForEach(o => { var r = new Goo_Line_Support(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.LineSupports.Add(r); });
            exportCache.list_line_mesh_refinement.ForEach(o => { var r = new Goo_Line_Mesh_Refinement(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.LineMeshRefinements.Add(r); });
            exportCache.list_line_hinge.ForEach(o => { var r = new Goo_Line_Hinge(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.LineHinges.Add(r); });
            exportCache.list_member_hinge.ForEach(o => { var r = new Goo_Member_Hinge(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.MemberHinges.Add(r); });
            exportCache.list_member_eccentricity.ForEach(o => { var r = new Goo_Member_Eccentricity(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.MemberEccentricities.Add(r); });
            exportCache.list_member_nonlinearity.ForEach(o => { var r = new Goo_Member_Nonlinearity(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.MemberNonlinearities.Add(r); });
            exportCache.list_member_definable_stiffness.ForEach(o => { var r = new Goo_Member_Definable_Stiffness(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.MemberDefinableStiffnesses.Add(r); });
            exportCache.list_surface_support.ForEach(o => { var r = new Goo_Surface_Support(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.SurfaceSupports.Add(r); });
            exportCache.list_surface_eccentricity.ForEach(o => { var r = new Goo_Surface_Eccentricity(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.SurfaceEccentricities.Add(r); });
            exportCache.list_surface_mesh_refinement.ForEach(o => { var r = new Goo_Surface_Mesh_Refinement(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.SurfaceMeshRefinements.Add(r); });
            exportCache.list_solid_gas.ForEach(o => { var r = new Goo_Solid_Gas(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.SolidGases.Add(r); });
            exportCache.list_surfaces_contact_type.ForEach(o => { var r = new Goo_Surfaces_Contact_Type(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.SurfacesContactTypes.Add(r); });
            exportCache.list_nodal_release_type.ForEach(o => { var r = new Goo_Nodal_Release_Type(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.NodalReleaseTypes.Add(r); });
            exportCache.list_line_release_type.ForEach(o => { var r = new Goo_Line_Release_Type(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.LineReleaseTypes.Add(r); });

            // Imperfection data is kept in its own goo collections, separate from the load lists
            // below.
            exportCache.list_imperfection_case.ForEach(o => { var r = new Goo_Imperfection_Case(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.ImperfectionCases.Add(r); });
            exportCache.list_member_imperfection.ForEach(o => { var r = new Goo_Member_Imperfection(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.MemberImperfections.Add(r); });
            exportCache.list_member_set_imperfection.ForEach(o => { var r = new Goo_Member_Set_Imperfection(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.MemberSetImperfections.Add(r); });

            // Load cases, design situations, combinations, analysis settings and every load and
            // imposed deformation list are mapped the same way through the same mapper.
            exportCache.list_load_case.ForEach(o => { var r = new Goo_Load_Case(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.LoadCases.Add(r); });
            exportCache.list_design_situation.ForEach(o => { var r = new Goo_Design_Situation(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.DesignSituations.Add(r); });
            exportCache.list_load_combination.ForEach(o => { var r = new Goo_Load_Combination(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.LoadCombinations.Add(r); });
            exportCache.list_static_analysis_settings.ForEach(o => { var r = new Goo_Static_Analysis_Settings(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.StaticAnalysisSettings.Add(r); });
            exportCache.list_nodal_load.ForEach(o => { var r = new Goo_Nodal_Load(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.NodalLoads.Add(r); });
            exportCache.list_line_load.ForEach(o => { var r = new Goo_Line_Load(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.LineLoads.Add(r); });
            exportCache.list_member_load.ForEach(o => { var r = new Goo_Member_Load(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.MemberLoads.Add(r); });
            exportCache.list_surface_load.ForEach(o => { var r = new Goo_Surface_Load(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.SurfaceLoads.Add(r); });
            exportCache.list_solid_load.ForEach(o => { var r = new Goo_Solid_Load(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.SolidLoads.Add(r); });
            exportCache.list_opening_load.ForEach(o => { var r = new Goo_Opening_Load(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.OpeningLoads.Add(r); });
            exportCache.list_member_set_load.ForEach(o => { var r = new Goo_Member_Set_Load(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.MemberSetLoads.Add(r); });
            exportCache.list_free_polygon_load.ForEach(o => { var r = new Goo_Free_Polygon_Load(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.FreePolygonLoads.Add(r); });
            exportCache.list_imposed_nodal_deformation.ForEach(o => { var r = new Goo_Imposed_Nodal_Deformation(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.ImposedNodalDeformations.Add(r); });
            exportCache.list_imposed_line_deformation.ForEach(o => { var r = new Goo_Imposed_Line_Deformation(); RhinoZennefenPlugin.RfemWsCache.MapperToGoo.Map(o, r); gooCache.ImposedLineDeformations.Add(r); });
        }
    }
}
