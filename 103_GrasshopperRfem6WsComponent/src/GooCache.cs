/*
 * Takes a mixed set of Grasshopper RFEM goo objects, sorts them by kind and writes them into an
 * RfemWsCache as web-service model objects. CategorizeGoos fills one list per kind and splits each
 * list into goos with a positive no, sorted, and goos without one. EvaluateGetMaximumNumbers reads
 * the highest number each object type already has in a connected model. RunWriteProcess then goes
 * kind by kind: it writes the numbered goos, raises the cache counter to at least the model's
 * maximum, and gives the remaining goos fresh numbers. Problems are collected as text in
 * ProcessingExportWarnings rather than thrown.
 */
using AutoMapper;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using RhinoZennefenPlugin;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// Grasshopper goo that carries one whole export run, from categorizing through writing. The
    /// generic value of GH_Goo&lt;object&gt; is neither read nor set in this class. All state lives
    /// in the typed lists, the Max*Number counters, the two transform delegates and exportCache.
    /// Callers must set exportCache, TransformPoint and TransformGeometry, call CategorizeGoos, and
    /// should call EvaluateGetMaximumNumbers before RunWriteProcess.
    /// </summary>
    public class GooCache : GH_Goo<object>
    {
        /// <summary>
        /// Only Duplicate reads this value in this class, copying it to the new instance.
        /// </summary>
        public GooCacheType CacheType { get; set; }
        /// <summary>
        /// Applied to the Rhino geometry of lines, members, surfaces, openings and line supports
        /// before their curves go to CacheWriter. ProcessLine and ProcessLineSupport call it
        /// directly, so it must be assigned whenever such goos carry a curve. The other callers use
        /// ?.Invoke.
        /// </summary>
        public Func<GeometryBase, GeometryBase> TransformGeometry { get; set; }
        /// <summary>
        /// Called directly, with no null check, by ProcessNode and by ProcessNodalSupport when a
        /// point is given. It must therefore be assigned before RunWriteProcess whenever such goos
        /// are present, or the call throws a NullReferenceException.
        /// </summary>
        public Func<Point3d, Point3d> TransformPoint { get; set; }
        /// <summary>
        /// Write-only: each assignment appends the message to ProcessingExportWarnings instead of
        /// replacing the previous one, so every `ProcessingExportWarning = ...` line in the methods
        /// below adds one entry.
        /// </summary>
        private string ProcessingExportWarning { set => ProcessingExportWarnings.Add(value); }
        /// <summary>
        /// Target of every Process* method. Its Max*No and Max*Id counters are read and advanced,
        /// and its lists receive the converted objects. It must be assigned before RunWriteProcess,
        /// and Duplicate leaves it null on the copy.
        /// </summary>
        public RfemWsCache exportCache { get; set; }
        /// <summary>
        /// Incremented once for each goo that matched none of the known types in CategorizeGoos,
        /// alongside the add to NotCategorizedGoos. Starts at 0 and is never reset here.
        /// </summary>
        public int NotCategorizedCount { get; set; } = 0;
        /// <summary>
        /// All load case numbers found in the model by EvaluateGetMaximumNumbers. It is null until
        /// that method runs. The maxima of the load kinds are gathered by querying each of these
        /// numbers in turn.
        /// </summary>
        public int[] LoadCaseNumbers { get; set; }
        /// <summary>
        /// All imperfection case numbers found in the model by EvaluateGetMaximumNumbers. It is
        /// null until then. Member and member-set imperfection maxima are gathered per entry.
        /// </summary>
        public int[] ImperfectionCaseNumbers { get; set; }

        /// <summary>
        /// Reports the private flag. Nothing in this class changes that flag, so every instance
        /// reads as valid with an empty IsValidWhyNot.
        /// </summary>
        public override bool IsValid => isValid;

        public override string IsValidWhyNot => isValidWhyNot;

        public override string TypeName => "RFEM Data";

        public override string TypeDescription => "Cache that contain Rfem Gh-goo objects";

        /// <summary>
        /// Static and shared by all instances. CategorizeGoosTo2Parts uses it to order every
        /// WithIds list before numbered goos are written.
        /// </summary>
        public static Comparer<IRfemGoo> rfemNumberComparer = new RfemNumberComparer();

        /// <summary>
        /// Messages pile up here in the order the Process* methods produce them. The list is never
        /// cleared in this class, so a second RunWriteProcess on the same instance keeps the first
        /// run's warnings.
        /// </summary>
        public List<string> ProcessingExportWarnings { get; private set; } = new List<string>();

        /// <summary>
        /// Goos of any type not tested in CategorizeGoos end up here unchanged. RunWriteProcess
        /// never reads this list.
        /// </summary>
        public List<IGH_Goo> NotCategorizedGoos { get; set; } = new List<IGH_Goo>();

        private bool isValid = true;
        private string isValidWhyNot = string.Empty;

        /// <summary>
        /// Each kind below comes as three lists. The full list is filled by CategorizeGoos and has
        /// a public setter so Duplicate can assign copies. The WithIds and WithoutIds lists are
        /// filled only by CategorizeGoosTo2Parts, are only appended to, and are what
        /// RunWriteProcess consumes.
        /// </summary>
        public List<Goo_Material> Materials { get; set; } = new List<Goo_Material>();
        public List<Goo_Material> MaterialsWithIds { get; private set; } = new List<Goo_Material>();
        public List<Goo_Material> MaterialsWithoutIds { get; private set; } = new List<Goo_Material>();
        public List<Goo_Cross_Section> CrossSections { get; set; } = new List<Goo_Cross_Section>();
        public List<Goo_Cross_Section> CrossSectionsWithIds { get; private set; } = new List<Goo_Cross_Section>();
        public List<Goo_Cross_Section> CrossSectionsWithoutIds { get; private set; } = new List<Goo_Cross_Section>();
        public List<Goo_Thickness> Thicknesses { get; set; } = new List<Goo_Thickness>();
        public List<Goo_Thickness> ThicknessesWithIds { get; private set; } = new List<Goo_Thickness>();
        public List<Goo_Thickness> ThicknessesWithoutIds { get; private set; } = new List<Goo_Thickness>();
        public List<Goo_Node> Nodes { get; set; } = new List<Goo_Node>();
        public List<Goo_Node> NodesWithIds { get; private set; } = new List<Goo_Node>();
        public List<Goo_Node> NodesWithoutIds { get; private set; } = new List<Goo_Node>();
        public List<Goo_Line> Lines { get; set; } = new List<Goo_Line>();
        public List<Goo_Line> LinesWithIds { get; private set; } = new List<Goo_Line>();
        public List<Goo_Line> LinesWithoutIds { get; private set; } = new List<Goo_Line>();
        public List<Goo_Member> Members { get; set; } = new List<Goo_Member>();
        public List<Goo_Member> MembersWithIds { get; private set; } = new List<Goo_Member>();
        public List<Goo_Member> MembersWithoutIds { get; private set; } = new List<Goo_Member>();
        public List<Goo_Surface> Surfaces { get; set; } = new List<Goo_Surface>();
        public List<Goo_Surface> SurfacesWithIds { get; private set; } = new List<Goo_Surface>();
        public List<Goo_Surface> SurfacesWithoutIds { get; private set; } = new List<Goo_Surface>();
        public List<Goo_Opening> Openings { get; set; } = new List<Goo_Opening>();
        public List<Goo_Opening> OpeningsWithIds { get; private set; } = new List<Goo_Opening>();
        public List<Goo_Opening> OpeningsWithoutIds { get; private set; } = new List<Goo_Opening>();
        public List<Goo_Solid> Solids { get; set; } = new List<Goo_Solid>();
        public List<Goo_Solid> SolidsWithIds { get; private set; } = new List<Goo_Solid>();
        public List<Goo_Solid> SolidsWithoutIds { get; private set; } = new List<Goo_Solid>();
        public List<Goo_Member_Set> MemberSets { get; set; } = new List<Goo_Member_Set>();
        public List<Goo_Member_Set> MemberSetsWithIds { get; private set; } = new List<Goo_Member_Set>();
        public List<Goo_Member_Set> MemberSetsWithoutIds { get; private set; } = new List<Goo_Member_Set>();
        public List<Goo_Nodal_Support> NodalSupports { get; set; } = new List<Goo_Nodal_Support>();
        public List<Goo_Nodal_Support> NodalSupportsWithIds { get; private set; } = new List<Goo_Nodal_Support>();
        public List<Goo_Nodal_Support> NodalSupportsWithoutIds { get; private set; } = new List<Goo_Nodal_Support>();
        public List<Goo_Nodal_Mesh_Refinement> NodalMeshRefinements { get; set; } = new List<Goo_Nodal_Mesh_Refinement>();
        public List<Goo_Nodal_Mesh_Refinement> NodalMeshRefinementsWithIds { get; private set; } = new List<Goo_Nodal_Mesh_Refinement>();
        public List<Goo_Nodal_Mesh_Refinement> NodalMeshRefinementsWithoutIds { get; private set; } = new List<Goo_Nodal_Mesh_Refinement>();
        public List<Goo_Surface_Results_Adjustment> SurfaceResultsAdjustments { get; set; } = new List<Goo_Surface_Results_Adjustment>();
        public List<Goo_Surface_Results_Adjustment> SurfaceResultsAdjustmentsWithIds { get; private set; } = new List<Goo_Surface_Results_Adjustment>();
        public List<Goo_Surface_Results_Adjustment> SurfaceResultsAdjustmentsWithoutIds { get; private set; } = new List<Goo_Surface_Results_Adjustment>();
        public List<Goo_Surfaces_Contact> SurfacesContacts { get; set; } = new List<Goo_Surfaces_Contact>();
        public List<Goo_Surfaces_Contact> SurfacesContactsWithIds { get; private set; } = new List<Goo_Surfaces_Contact>();
        public List<Goo_Surfaces_Contact> SurfacesContactsWithoutIds { get; private set; } = new List<Goo_Surfaces_Contact>();
        public List<Goo_Rigid_Link> RigidLinks { get; set; } = new List<Goo_Rigid_Link>();
        public List<Goo_Rigid_Link> RigidLinksWithIds { get; private set; } = new List<Goo_Rigid_Link>();
        public List<Goo_Rigid_Link> RigidLinksWithoutIds { get; private set; } = new List<Goo_Rigid_Link>();
        public List<Goo_Nodal_Release> NodalReleases { get; set; } = new List<Goo_Nodal_Release>();
        public List<Goo_Nodal_Release> NodalReleasesWithIds { get; private set; } = new List<Goo_Nodal_Release>();
        public List<Goo_Nodal_Release> NodalReleasesWithoutIds { get; private set; } = new List<Goo_Nodal_Release>();
        public List<Goo_Line_Release> LineReleases { get; set; } = new List<Goo_Line_Release>();
        public List<Goo_Line_Release> LineReleasesWithIds { get; private set; } = new List<Goo_Line_Release>();
        public List<Goo_Line_Release> LineReleasesWithoutIds { get; private set; } = new List<Goo_Line_Release>();
        public List<Goo_Line_Support> LineSupports { get; set; } = new List<Goo_Line_Support>();
        public List<Goo_Line_Support> LineSupportsWithIds { get; private set; } = new List<Goo_Line_Support>();
        public List<Goo_Line_Support> LineSupportsWithoutIds { get; private set; } = new List<Goo_Line_Support>();
        public List<Goo_Line_Mesh_Refinement> LineMeshRefinements { get; set; } = new List<Goo_Line_Mesh_Refinement>();
        public List<Goo_Line_Mesh_Refinement> LineMeshRefinementsWithIds { get; private set; } = new List<Goo_Line_Mesh_Refinement>();
        public List<Goo_Line_Mesh_Refinement> LineMeshRefinementsWithoutIds { get; private set; } = new List<Goo_Line_Mesh_Refinement>();
        public List<Goo_Line_Hinge> LineHinges { get; set; } = new List<Goo_Line_Hinge>();
        public List<Goo_Line_Hinge> LineHingesWithIds { get; private set; } = new List<Goo_Line_Hinge>();
        public List<Goo_Line_Hinge> LineHingesWithoutIds { get; private set; } = new List<Goo_Line_Hinge>();
        public List<Goo_Member_Hinge> MemberHinges { get; set; } = new List<Goo_Member_Hinge>();
        public List<Goo_Member_Hinge> MemberHingesWithIds { get; private set; } = new List<Goo_Member_Hinge>();
        public List<Goo_Member_Hinge> MemberHingesWithoutIds { get; private set; } = new List<Goo_Member_Hinge>();
        public List<Goo_Member_Eccentricity> MemberEccentricities { get; set; } = new List<Goo_Member_Eccentricity>();
        public List<Goo_Member_Eccentricity> MemberEccentricitiesWithIds { get; private set; } = new List<Goo_Member_Eccentricity>();
        public List<Goo_Member_Eccentricity> MemberEccentricitiesWithoutIds { get; private set; } = new List<Goo_Member_Eccentricity>();
        public List<Goo_Member_Nonlinearity> MemberNonlinearities { get; set; } = new List<Goo_Member_Nonlinearity>();
        public List<Goo_Member_Nonlinearity> MemberNonlinearitiesWithIds { get; private set; } = new List<Goo_Member_Nonlinearity>();
        public List<Goo_Member_Nonlinearity> MemberNonlinearitiesWithoutIds { get; private set; } = new List<Goo_Member_Nonlinearity>();
        public List<Goo_Member_Definable_Stiffness> MemberDefinableStiffnesses { get; set; } = new List<Goo_Member_Definable_Stiffness>();
        public List<Goo_Member_Definable_Stiffness> MemberDefinableStiffnessesWithIds { get; private set; } = new List<Goo_Member_Definable_Stiffness>();
        public List<Goo_Member_Definable_Stiffness> MemberDefinableStiffnessesWithoutIds { get; private set; } = new List<Goo_Member_Definable_Stiffness>();
        public List<Goo_Surface_Support> SurfaceSupports { get; set; } = new List<Goo_Surface_Support>();
        public List<Goo_Surface_Support> SurfaceSupportsWithIds { get; private set; } = new List<Goo_Surface_Support>();
        public List<Goo_Surface_Support> SurfaceSupportsWithoutIds { get; private set; } = new List<Goo_Surface_Support>();
        public List<Goo_Surface_Eccentricity> SurfaceEccentricities { get; set; } = new List<Goo_Surface_Eccentricity>();
        public List<Goo_Surface_Eccentricity> SurfaceEccentricitiesWithIds { get; private set; } = new List<Goo_Surface_Eccentricity>();
        public List<Goo_Surface_Eccentricity> SurfaceEccentricitiesWithoutIds { get; private set; } = new List<Goo_Surface_Eccentricity>();
        public List<Goo_Surface_Mesh_Refinement> SurfaceMeshRefinements { get; set; } = new List<Goo_Surface_Mesh_Refinement>();
        public List<Goo_Surface_Mesh_Refinement> SurfaceMeshRefinementsWithIds { get; private set; } = new List<Goo_Surface_Mesh_Refinement>();
        public List<Goo_Surface_Mesh_Refinement> SurfaceMeshRefinementsWithoutIds { get; private set; } = new List<Goo_Surface_Mesh_Refinement>();
        public List<Goo_Solid_Gas> SolidGases { get; set; } = new List<Goo_Solid_Gas>();
        public List<Goo_Solid_Gas> SolidGasesWithIds { get; private set; } = new List<Goo_Solid_Gas>();
        public List<Goo_Solid_Gas> SolidGasesWithoutIds { get; private set; } = new List<Goo_Solid_Gas>();
        public List<Goo_Surfaces_Contact_Type> SurfacesContactTypes { get; set; } = new List<Goo_Surfaces_Contact_Type>();
        public List<Goo_Surfaces_Contact_Type> SurfacesContactTypesWithIds { get; private set; } = new List<Goo_Surfaces_Contact_Type>();
        public List<Goo_Surfaces_Contact_Type> SurfacesContactTypesWithoutIds { get; private set; } = new List<Goo_Surfaces_Contact_Type>();
        public List<Goo_Nodal_Release_Type> NodalReleaseTypes { get; set; } = new List<Goo_Nodal_Release_Type>();
        public List<Goo_Nodal_Release_Type> NodalReleaseTypesWithIds { get; private set; } = new List<Goo_Nodal_Release_Type>();
        public List<Goo_Nodal_Release_Type> NodalReleaseTypesWithoutIds { get; private set; } = new List<Goo_Nodal_Release_Type>();
        public List<Goo_Line_Release_Type> LineReleaseTypes { get; set; } = new List<Goo_Line_Release_Type>();
        public List<Goo_Line_Release_Type> LineReleaseTypesWithIds { get; private set; } = new List<Goo_Line_Release_Type>();
        public List<Goo_Line_Release_Type> LineReleaseTypesWithoutIds { get; private set; } = new List<Goo_Line_Release_Type>();
        /// <summary>
        /// Imperfection cases are counted at model level, while member and member-set imperfections
        /// further down are counted per imperfection case in EvaluateGetMaximumNumbers.
        /// </summary>
        public List<Goo_Imperfection_Case> ImperfectionCases { get; set; } = new List<Goo_Imperfection_Case>();
        public List<Goo_Imperfection_Case> ImperfectionCasesWithIds { get; private set; } = new List<Goo_Imperfection_Case>();
        public List<Goo_Imperfection_Case> ImperfectionCasesWithoutIds { get; private set; } = new List<Goo_Imperfection_Case>();
        public List<Goo_Member_Imperfection> MemberImperfections { get; set; } = new List<Goo_Member_Imperfection>();
        public List<Goo_Member_Imperfection> MemberImperfectionsWithIds { get; private set; } = new List<Goo_Member_Imperfection>();
        public List<Goo_Member_Imperfection> MemberImperfectionsWithoutIds { get; private set; } = new List<Goo_Member_Imperfection>();
        public List<Goo_Member_Set_Imperfection> MemberSetImperfections { get; set; } = new List<Goo_Member_Set_Imperfection>();
        public List<Goo_Member_Set_Imperfection> MemberSetImperfectionsWithIds { get; private set; } = new List<Goo_Member_Set_Imperfection>();
        public List<Goo_Member_Set_Imperfection> MemberSetImperfectionsWithoutIds { get; private set; } = new List<Goo_Member_Set_Imperfection>();
        /// <summary>
        /// Load cases, design situations, load combinations and static analysis settings are
        /// queried at model level. The load and imposed-deformation kinds below them are queried
        /// once per load case.
        /// </summary>
        public List<Goo_Load_Case> LoadCases { get; set; } = new List<Goo_Load_Case>();
        public List<Goo_Load_Case> LoadCasesWithIds { get; private set; } = new List<Goo_Load_Case>();
        public List<Goo_Load_Case> LoadCasesWithoutIds { get; private set; } = new List<Goo_Load_Case>();
        public List<Goo_Design_Situation> DesignSituations { get; set; } = new List<Goo_Design_Situation>();
        public List<Goo_Design_Situation> DesignSituationsWithIds { get; private set; } = new List<Goo_Design_Situation>();
        public List<Goo_Design_Situation> DesignSituationsWithoutIds { get; private set; } = new List<Goo_Design_Situation>();
        public List<Goo_Load_Combination> LoadCombinations { get; set; } = new List<Goo_Load_Combination>();
        public List<Goo_Load_Combination> LoadCombinationsWithIds { get; private set; } = new List<Goo_Load_Combination>();
        public List<Goo_Load_Combination> LoadCombinationsWithoutIds { get; private set; } = new List<Goo_Load_Combination>();
        public List<Goo_Static_Analysis_Settings> StaticAnalysisSettings { get; set; } = new List<Goo_Static_Analysis_Settings>();
        public List<Goo_Static_Analysis_Settings> StaticAnalysisSettingsWithIds { get; private set; } = new List<Goo_Static_Analysis_Settings>();
        public List<Goo_Static_Analysis_Settings> StaticAnalysisSettingsWithoutIds { get; private set; } = new List<Goo_Static_Analysis_Settings>();
        public List<Goo_Nodal_Load> NodalLoads { get; set; } = new List<Goo_Nodal_Load>();
        public List<Goo_Nodal_Load> NodalLoadsWithIds { get; private set; } = new List<Goo_Nodal_Load>();
        public List<Goo_Nodal_Load> NodalLoadsWithoutIds { get; private set; } = new List<Goo_Nodal_Load>();
        public List<Goo_Line_Load> LineLoads { get; set; } = new List<Goo_Line_Load>();
        public List<Goo_Line_Load> LineLoadsWithIds { get; private set; } = new List<Goo_Line_Load>();
        public List<Goo_Line_Load> LineLoadsWithoutIds { get; private set; } = new List<Goo_Line_Load>();
        public List<Goo_Member_Load> MemberLoads { get; set; } = new List<Goo_Member_Load>();
        public List<Goo_Member_Load> MemberLoadsWithIds { get; private set; } = new List<Goo_Member_Load>();
        public List<Goo_Member_Load> MemberLoadsWithoutIds { get; private set; } = new List<Goo_Member_Load>();
        public List<Goo_Surface_Load> SurfaceLoads { get; set; } = new List<Goo_Surface_Load>();
        public List<Goo_Surface_Load> SurfaceLoadsWithIds { get; private set; } = new List<Goo_Surface_Load>();
        public List<Goo_Surface_Load> SurfaceLoadsWithoutIds { get; private set; } = new List<Goo_Surface_Load>();
        public List<Goo_Solid_Load> SolidLoads { get; set; } = new List<Goo_Solid_Load>();
        public List<Goo_Solid_Load> SolidLoadsWithIds { get; private set; } = new List<Goo_Solid_Load>();
        public List<Goo_Solid_Load> SolidLoadsWithoutIds { get; private set; } = new List<Goo_Solid_Load>();
        public List<Goo_Opening_Load> OpeningLoads { get; set; } = new List<Goo_Opening_Load>();
        public List<Goo_Opening_Load> OpeningLoadsWithIds { get; private set; } = new List<Goo_Opening_Load>();
        public List<Goo_Opening_Load> OpeningLoadsWithoutIds { get; private set; } = new List<Goo_Opening_Load>();
        public List<Goo_Member_Set_Load> MemberSetLoads { get; set; } = new List<Goo_Member_Set_Load>();
        public List<Goo_Member_Set_Load> MemberSetLoadsWithIds { get; private set; } = new List<Goo_Member_Set_Load>();
        public List<Goo_Member_Set_Load> MemberSetLoadsWithoutIds { get; private set; } = new List<Goo_Member_Set_Load>();
        public List<Goo_Free_Polygon_Load> FreePolygonLoads { get; set; } = new List<Goo_Free_Polygon_Load>();
        public List<Goo_Free_Polygon_Load> FreePolygonLoadsWithIds { get; private set; } = new List<Goo_Free_Polygon_Load>();
        public List<Goo_Free_Polygon_Load> FreePolygonLoadsWithoutIds { get; private set; } = new List<Goo_Free_Polygon_Load>();
        public List<Goo_Imposed_Nodal_Deformation> ImposedNodalDeformations { get; set; } = new List<Goo_Imposed_Nodal_Deformation>();
        public List<Goo_Imposed_Nodal_Deformation> ImposedNodalDeformationsWithIds { get; private set; } = new List<Goo_Imposed_Nodal_Deformation>();
        public List<Goo_Imposed_Nodal_Deformation> ImposedNodalDeformationsWithoutIds { get; private set; } = new List<Goo_Imposed_Nodal_Deformation>();
        public List<Goo_Imposed_Line_Deformation> ImposedLineDeformations { get; set; } = new List<Goo_Imposed_Line_Deformation>();
        public List<Goo_Imposed_Line_Deformation> ImposedLineDeformationsWithIds { get; private set; } = new List<Goo_Imposed_Line_Deformation>();
        public List<Goo_Imposed_Line_Deformation> ImposedLineDeformationsWithoutIds { get; private set; } = new List<Goo_Imposed_Line_Deformation>();

        /// <summary>
        /// Splits one kind's goos by their no and sorts the numbered part. For example, no values
        /// 4, 0, 2 and -1 give WithIds [4, 2], then sorted, and WithoutIds [0, -1]. The target
        /// lists are only appended to, so goos already there from an earlier call stay.
        /// </summary>
        private static void CategorizeGoosTo2Parts<T>(List<T> goos, List<T> ListWithIds, List<T> ListWithoutIds) where T : IRfemGoo
        {
            foreach (var goo in goos)
            {
                // Only a strictly positive no counts as user-given. Zero and negative numbers both
                // fall into the auto-numbered list.
                if (goo.no > 0)
                    ListWithIds.Add(goo);
                else
                    ListWithoutIds.Add(goo);
            }
            // The write path for numbered goos accepts an id only if it is above the running
            // maximum. So if the order is ascending by no, distinct ids such as 2 and 4 both pass,
            // while the order 4, 2 would reject 2. The order itself comes from rfemNumberComparer.
            ListWithIds.Sort((x, y) => rfemNumberComparer.Compare(x, y));
        }

        /// <summary>
        /// Writes one node goo into exportCache. It returns false and adds a warning when the node
        /// has no point or its number is refused. RunWriteProcess ignores the return value.
        /// </summary>
        private bool ProcessNode(Goo_Node node, bool idSpecified)
        {
            // Without a point there is nothing to place. The node is skipped before any cache
            // call, so no number is consumed.
            if (!node.point3dSpecified)
            {
                ProcessingExportWarning = $"Point was not specified, Node no: {node.no}";
                return false;
            }
            // The point is transformed once here, so numbered and auto-numbered nodes end up in
            // the same coordinate system.
            var ptTransformed = TransformPoint(node.point3d);
            if (idSpecified)
            {
                // The web-service node is built by hand from the transformed coordinates and the
                // goo's comment and mesh refinement fields. A false result from
                // AddNodeWithSpecificNumber means the number was refused, and the node is dropped
                // with the duplicity warning.
                if (!exportCache.AddNodeWithSpecificNumber(new Node() { No = node.no, X = ptTransformed.X, Y = ptTransformed.Y, Z = ptTransformed.Z, Comment = node.comment, MeshRefinement = node.mesh_refinement, MeshRefinementSpecified = node.mesh_refinementSpecified }))
                {
                    ProcessingExportWarning = $"Not supported duplicity Node no: {node.no}";
                    return false;
                }
            }
            else
            {
                // Without an id, the cache chooses the node from the transformed point, comment
                // and mesh refinement. The returned number is discarded here, unlike in
                // ProcessNodalSupport, where the same call supplies the node reference.
                exportCache.AddOrGetNode(ptTransformed, node.comment, node.mesh_refinement);
            }
            return true;
        }

        /// <summary>
        /// Writes one line goo. A line with a curve is created through CacheWriter.ExportCurves and
        /// then has its settings copied from the goo. A line without a curve is passed whole to
        /// AddOrGetLine. In every path the line's final number must equal the one predicted from
        /// exportCache.MaxLineId, or the method warns and returns false.
        /// </summary>
        private bool ProcessLine(Goo_Line line, bool idSpecified)
        {
            // The mapped web-service line is the source of the comment, rotation and mesh
            // refinement values in the curve branch. It is the object actually added in the branch
            // without a curve.
            var lineWS = RfemWsCache.Mapper.Map<Zennefen.WS.Rfem6.Model.line>(line);

            int lineIdAuto = 0;
            if (idSpecified)
            {
                int lineIdAssigned = line.no;
                // A requested number not above the cache's current MaxLineId is rejected outright.
                // For example, with MaxLineId 5, line.no 3 or 5 gives a warning and false, and
                // nothing is added.
                if (exportCache.MaxLineId >= lineIdAssigned)
                {
                    ProcessingExportWarning = $"Can't assign an id (multiple times) on line object, value: {lineIdAssigned}";
                    return false;
                }
                else
                {
                    // When the requested number leaves a gap, the counter is moved to one below it
                    // so that the next line created takes exactly that number. For example,
                    // MaxLineId 5 and line.no 9 set MaxLineId to 8. With line.no 6 the counter is
                    // already right and is left alone.
                    if (exportCache.MaxLineId + 1 != lineIdAssigned)
                    {
                        if (lineIdAssigned >= 1)
                        {
                            //let RfemWsCache.AddOrGetLine register automatically "number-1" into exportCache.MaxLineId variable and increase it by 1
                            exportCache.MaxLineId = lineIdAssigned - 1;

                        }
                    }
                }
            }
            else
            {
                // Predicts the number the next new line will get. The curve branch compares it
                // with the line the curve actually produced.
                lineIdAuto = exportCache.MaxLineId + 1;
            }

            var curve = line.curve;
            if (curve != null)
            {
                // TransformGeometry returns a GeometryBase, so the result is cast back to Curve.
                // The cast throws if the delegate returns some other geometry type.
                var transformedCurve = (Rhino.Geometry.Curve)TransformGeometry(curve);
                int curveId = 0;
                // ExportCurves returns the numbers of the lines in exportCache that the curve was
                // turned into. The checks below require this object to end up as one line.
                var curveIds = CacheWriter.ExportCurves(exportCache, transformedCurve);
                // An empty result means no line could be found or made for the curve, so nothing
                // is customized and the method returns false.
                if (curveIds.Count == 0)
                {
                    ProcessingExportWarning = $"Cannot obtain id for input curve.";
                    return false;
                }
                else if (curveIds.Count > 1)
                {
                    // More than one number is tolerated only when the curve is a polyline. The
                    // first number is then taken as this object's line. Any other curve that
                    // yields several lines is rejected.
                    if (!transformedCurve.IsPolyline())
                    {
                        ProcessingExportWarning = $"Curve object must be a single line (no polyline or polycurve is allowed) on line object";
                        return false;
                    }
                }
                curveId = curveIds.First();
                // The comparisons below ensure that the line the curve produced is the one this
                // object asked for, rather than some other line.
                if (idSpecified)
                {
                    //Check if user line Id equals assigned curve Id. If no, make a warning 
                    if (line.no != curveId)
                    {
                        ProcessingExportWarning = $"Cannot assign same line id like on assigned curve. Line error.";
                        return false;
                    }
                }
                else
                {
                    //Verify if automatic RfemWsCache.MaxLineId counter didn't change. If it changed then our assigned Line's Id conflicts with Curve Id 
                    if (lineIdAuto != curveId)
                    {
                        ProcessingExportWarning = $"Cannot assign same AUTOMATIC line id like on assigned curve. Line error.";
                        return false;
                    }

                }
                // Looks up the produced line by number and overwrites its comment, rotation
                // settings and mesh refinement with the goo's mapped values, together with their
                // Specified flags. First throws if exportCache.Lines holds no entry with that
                // number.
                var assignedLine = exportCache.Lines.First(n => n.line.no == curveId).line;
                //set user-defined line values to the assigend RFEM line
                assignedLine.comment = lineWS.comment;
                assignedLine.is_rotated = lineWS.is_rotated;
                assignedLine.is_rotatedSpecified = lineWS.is_rotatedSpecified;
                assignedLine.rotation_specification_type = lineWS.rotation_specification_type;
                assignedLine.rotation_specification_typeSpecified = lineWS.rotation_specification_typeSpecified;
                assignedLine.rotation_angle = lineWS.rotation_angle;
                assignedLine.rotation_angleSpecified = lineWS.rotation_angleSpecified;
                assignedLine.rotation_help_node = lineWS.rotation_help_node;
                assignedLine.rotation_help_nodeSpecified = lineWS.rotation_help_nodeSpecified;
                assignedLine.rotation_plane = lineWS.rotation_plane;
                assignedLine.rotation_planeSpecified = lineWS.rotation_planeSpecified;
                assignedLine.mesh_refinement = lineWS.mesh_refinement;
                assignedLine.mesh_refinementSpecified = lineWS.mesh_refinementSpecified;
            }
            else
            {
                // Notes the number the cache should hand out next. After AddOrGetLine runs, the
                // code compares lineWS.no with it: a match means success, and a different number
                // is reported as a duplicate of that line. For example, with MaxLineId 7 the
                // expected number is 8, and lineWS.no 3 afterwards gives the warning.
                int expectedLineId = exportCache.MaxLineId + 1;
                exportCache.AddOrGetLine(lineWS);
                if (expectedLineId == lineWS.no)
                {
                    return true;
                }
                else
                {
                    ProcessingExportWarning = $"Line is duplicit to line no: {lineWS.no}";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes one member goo into exportCache.list_member. Unlike lines, a member is always
        /// added, even when its requested number is taken or its curve yields no line; such cases
        /// only add warnings.
        /// </summary>
        private void ProcessMember(Goo_Member member, bool idSpecified)
        {
            //Map Goo member properties to member WebService properties manually or by mapper
            var memberWS = RfemWsCache.Mapper.Map<Zennefen.WS.Rfem6.Model.member>(member);

            if (idSpecified)
            {
                var id = member.no;
                // A requested number is kept only if it is above MaxMemberNo, which then moves up
                // to it. For example, with MaxMemberNo 10, member.no 12 keeps 12 and sets the
                // counter to 12.
                if (exportCache.MaxMemberNo < id)
                {
                    //update max member number to given number of the member
                    memberWS.no = id;
                    exportCache.MaxMemberNo = id;
                }
                else
                {
                    ProcessingExportWarning = $"Can't assign an id (multiple times) on member object, value: {id}";
                    // A taken number is replaced rather than dropped. For example, with
                    // MaxMemberNo 10, member.no 7 warns and the member becomes 11, with the
                    // counter also at 11.
                    memberWS.no = ++exportCache.MaxMemberNo;
                }
            }
            else
            {
                // Pre-increment, so the counter and the member share the new value. For example,
                // counter 10 gives member 11 and counter 11.
                memberWS.no = ++exportCache.MaxMemberNo;
            }
            var curve = member.curve;
            if (curve != null)
            {
                //get id of corresponding line => transform input curve to global coordinate system 
                var transformedCurve = TransformGeometry?.Invoke(curve);
                //Obtain/Create the line and get its No

                var linesResultIds = CacheWriter.ExportCurves(exportCache, (Rhino.Geometry.Curve)transformedCurve);
                // With no line found, the member keeps whatever line reference the mapper gave it,
                // and a warning is added.
                if (linesResultIds.Count == 0)
                {
                    ProcessingExportWarning = "Can't assign Line id for member object.";
                }
                else if (linesResultIds.Count > 1)
                {
                    // With several lines, the member is still linked to the first one and
                    // lineSpecified is set, but the warning records that the curve split.
                    ProcessingExportWarning = "Multiple Line ids for member object.";
                    memberWS.line = linesResultIds.First();
                    memberWS.lineSpecified = true;
                }
                else
                {
                    memberWS.line = linesResultIds.First();
                    memberWS.lineSpecified = true;
                }
            }

            // Every call reaches this point exactly once, so each member goo adds one entry to
            // list_member.
            exportCache.list_member.Add(memberWS);
        }

        /// <summary>
        /// Writes one surface goo. A goo without geometry is added as mapped, but only with an
        /// explicit number. A goo with geometry is rebuilt from the first face of its transformed
        /// Brep by CacheWriter.MakeSurfaceFromFace, and the mapped properties are then copied onto
        /// the result.
        /// </summary>
        private void ProcessSurface(Goo_Surface surface, bool idSpecified)
        {
            var surfaceWS = RfemWsCache.Mapper.Map<Zennefen.WS.Rfem6.Model.surface>(surface);
            // Without geometry the boundary must come from the mapped properties alone. An auto
            // number is not allowed in that case, and the goo is skipped with a warning.
            if (!(surface.surfaceSpecified))
            {
                if (idSpecified)
                {
                    int no = surfaceWS.no;
                    // The number must be strictly above MaxSurfaceId. For example, with
                    // MaxSurfaceId 4, a no of 4 is refused and 5 or 9 is accepted.
                    if (no <= exportCache.MaxSurfaceId)
                    {
                        ProcessingExportWarning = $"Cannot use number: {no} for surface.";
                        return;
                    }
                    // The counter is set exactly to the accepted number, so a jump from 4 to 9
                    // leaves 5 to 8 unused.
                    exportCache.MaxSurfaceId = no;
                    exportCache.Surfaces.Add(surfaceWS);
                    return;
                }
                else
                {
                    ProcessingExportWarning = $"If not used GH Surface input, You need to pass a Surface Number.";
                    return;
                }
            }
            // The goo's surface wrapper yields null when no Brep could be obtained. That surface
            // is skipped with a warning, and no number is consumed.
            var input = surface.surface.Value;
            if (input == null)
            {
                ProcessingExportWarning = $"Error to convert surface to brep, surface skipped.";
                return;
            }

            // Only the first face of the transformed Brep is used. Any further faces are ignored.
            var transformedSurface = TransformGeometry?.Invoke(input) as Brep;
            var surfaceFace = transformedSurface.Faces.First();

            global::Zennefen.WS.Rfem6.Model.surface surfaceGoo = null;
            if (idSpecified)
            {
                int no = surfaceWS.no;
                // A numbered surface with geometry follows the same rule: the number must exceed
                // the current MaxSurfaceId or the surface is skipped.
                if (no <= exportCache.MaxSurfaceId)
                {
                    ProcessingExportWarning = $"Cannot use number: {no} for surface.";
                    return;
                }
                // Closes a gap by moving the counter to one below the requested number before the
                // surface is made. For example, MaxSurfaceId 4 and no 8 set the counter to 7. With
                // no 5 the counter stays 4.
                if (no > exportCache.MaxSurfaceId + 1)
                {
                    exportCache.MaxSurfaceId = no - 1;
                }
                // The requested number goes to MakeSurfaceFromFace. The auto branch passes 0 and
                // leaves the choice of number to that method.
                surfaceGoo = CacheWriter.MakeSurfaceFromFace(exportCache, null, surfaceFace, no);
            }
            else
            {
                surfaceGoo = CacheWriter.MakeSurfaceFromFace(exportCache, null, surfaceFace, 0);
            }
            // A null result means the face could not be turned into a surface, so no properties
            // are copied.
            if (surfaceGoo == null)
            {
                ProcessingExportWarning = $"Surface could not be created from rfem goo-surface";
                return;
            }
            // Copies the user-level settings from the mapped object onto the surface that
            // MakeSurfaceFromFace returned, each value with its Specified flag where the model has
            // one. The boundary and number that method set are kept.
            surfaceGoo.thicknessSpecified = surfaceWS.thicknessSpecified;
            surfaceGoo.thickness = surfaceWS.thickness;
            // If the goo set no surface type, the standard type is written instead of the mapped
            // default.
            surfaceGoo.type = surfaceWS.typeSpecified ? surfaceWS.type : Zennefen.WS.Rfem6.Model.surface_type.SURFACE_TYPE_STANDARD;
            surfaceGoo.comment = surfaceWS.comment;
            surfaceGoo.load_transfer_direction = surfaceWS.load_transfer_direction;
            surfaceGoo.load_transfer_directionSpecified = surfaceWS.load_transfer_directionSpecified;
            surfaceGoo.excluded_members = surfaceWS.excluded_members;
            surfaceGoo.excluded_parallel_to_members = surfaceWS.excluded_parallel_to_members;
            surfaceGoo.auto_detection_of_integrated_objects = surfaceWS.auto_detection_of_integrated_objects;
            surfaceGoo.auto_detection_of_integrated_objectsSpecified = surfaceWS.auto_detection_of_integrated_objectsSpecified;
            surfaceGoo.integrated_lines = surfaceWS.integrated_lines;
            surfaceGoo.integrated_nodes = surfaceWS.integrated_nodes;
            surfaceGoo.integrated_openings = surfaceWS.integrated_openings;
            // Marked as having integrated objects on every geometry-based surface, whatever the
            // goo's mapped value.
            surfaceGoo.has_integrated_objects = true;
            surfaceGoo.has_integrated_objectsSpecified = true;
            surfaceGoo.has_input_axes_rotation = surfaceWS.has_input_axes_rotation;
            surfaceGoo.has_input_axes_rotationSpecified = surfaceWS.has_input_axes_rotationSpecified;
            surfaceGoo.input_axes_rotation_specification_type = surfaceWS.input_axes_rotation_specification_type;
            surfaceGoo.input_axes_rotation_specification_typeSpecified = surfaceWS.input_axes_rotation_specification_typeSpecified;
            surfaceGoo.input_axes_angular_rotation = surfaceWS.input_axes_angular_rotation;
            surfaceGoo.input_axes_angular_rotationSpecified = surfaceWS.input_axes_angular_rotationSpecified;
            surfaceGoo.input_axes_axis = surfaceWS.input_axes_axis;
            surfaceGoo.input_axes_axisSpecified = surfaceWS.input_axes_axisSpecified;
            surfaceGoo.input_axes_lines = surfaceWS.input_axes_lines;
            surfaceGoo.reversed_normal = surfaceWS.reversed_normal;
            surfaceGoo.reversed_normalSpecified = surfaceWS.reversed_normalSpecified;
            surfaceGoo.eccentricity = surfaceWS.eccentricity;
            surfaceGoo.eccentricitySpecified = surfaceWS.eccentricitySpecified;
            surfaceGoo.mesh_refinementSpecified = surfaceWS.mesh_refinementSpecified;
            surfaceGoo.mesh_refinement = surfaceWS.mesh_refinement;
            surfaceGoo.stress_analysis_configuration = surfaceWS.stress_analysis_configuration;
            surfaceGoo.stress_analysis_configurationSpecified = surfaceWS.stress_analysis_configurationSpecified;
            surfaceGoo.surface_timber_design_uls_configuration = surfaceWS.surface_timber_design_uls_configuration;
            surfaceGoo.surface_timber_design_uls_configurationSpecified = surfaceWS.surface_timber_design_uls_configurationSpecified;
            surfaceGoo.surface_timber_design_sls_configuration = surfaceWS.surface_timber_design_sls_configuration;
            surfaceGoo.surface_timber_design_sls_configurationSpecified = surfaceWS.surface_timber_design_sls_configurationSpecified;
            surfaceGoo.surface_timber_design_fr_configuration = surfaceWS.surface_timber_design_fr_configuration;
            surfaceGoo.surface_timber_design_fr_configurationSpecified = surfaceWS.surface_timber_design_fr_configurationSpecified;
            surfaceGoo.timber_moisture_class = surfaceWS.timber_moisture_class;
            surfaceGoo.timber_moisture_classSpecified = surfaceWS.timber_moisture_classSpecified;
            surfaceGoo.timber_service_class = surfaceWS.timber_service_class;
            surfaceGoo.timber_service_classSpecified = surfaceWS.timber_service_classSpecified;
            surfaceGoo.timber_service_conditions = surfaceWS.timber_service_conditions;
            surfaceGoo.timber_service_conditionsSpecified = surfaceWS.timber_service_conditionsSpecified;
            surfaceGoo.deflection_check_surface_type = surfaceWS.deflection_check_surface_type;
            surfaceGoo.deflection_check_surface_typeSpecified = surfaceWS.deflection_check_surface_typeSpecified;
            surfaceGoo.deflection_check_displacement_reference = surfaceWS.deflection_check_displacement_reference;
            surfaceGoo.deflection_check_displacement_referenceSpecified = surfaceWS.deflection_check_displacement_referenceSpecified;
            surfaceGoo.deflection_check_reference_length_z = surfaceWS.deflection_check_reference_length_z;
            surfaceGoo.deflection_check_reference_length_zSpecified = surfaceWS.deflection_check_reference_length_zSpecified;
            surfaceGoo.deflection_check_reference_length_z_definition_type = surfaceWS.deflection_check_reference_length_z_definition_type;
            surfaceGoo.deflection_check_reference_length_z_definition_typeSpecified = surfaceWS.deflection_check_reference_length_z_definition_typeSpecified;
            return;
        }

        /// <summary>
        /// Writes one opening goo into exportCache.Openings. The boundary lines come from the goo's
        /// surface geometry when it is given, otherwise from the mapper. The number is either
        /// checked against MaxOpeningNo or taken from it.
        /// </summary>
        private void ProcessOpening(Goo_Opening opening, bool idSpecified)
        {
            var openingWS = RfemWsCache.Mapper.Map<Zennefen.WS.Rfem6.Model.opening>(opening);
            // This check reads surfaceSpecified, the same flag as the geometry branch below.
            if (!(opening.surfaceSpecified) && !idSpecified)
            {
                ProcessingExportWarning = $"If not used GH Surface input, You need to pass a Surface Number.";
                return;
            }

            // With geometry, the outer loop of the first face of the transformed Brep is exported
            // as curves. The resulting line numbers replace the mapped boundary_lines.
            if (opening.surfaceSpecified)
            {
                var input = opening.surface.Value;
                // A null Brep skips the opening with a warning before any number is used.
                if (input == null)
                {
                    ProcessingExportWarning = $"Error to convert surface to brep, surface skipped.";
                    return;
                }

                var transformedSurface = TransformGeometry?.Invoke(input) as Brep;
                var surfaceFace = transformedSurface.Faces.First();

                var surfaceLoop = surfaceFace.OuterLoop;

                // The outer loop is turned into one 3D curve, so a loop made of several edges can
                // yield several line numbers, and all of them become the boundary.
                var lineIds = CacheWriter.ExportCurves(exportCache, surfaceLoop.To3dCurve());
                openingWS.boundary_lines = lineIds.ToArray();
            }
            if (idSpecified)
            {
                int no = openingWS.no;
                // The requested number must be strictly above MaxOpeningNo. For example, with
                // MaxOpeningNo 2, no 2 is refused and 3 is accepted. The counter then jumps to the
                // accepted number.
                if (no <= exportCache.MaxOpeningNo)
                {
                    ProcessingExportWarning = $"Cannot use number: {no} for opening.";
                    return;
                }
                exportCache.MaxOpeningNo = no;
            }
            else
            {
                // Pre-increment, so the counter and the opening share the new value. For example,
                // counter 3 gives opening 4.
                openingWS.no = ++exportCache.MaxOpeningNo;
            }
            exportCache.Openings.Add(openingWS);
        }

        /// <summary>
        /// Writes one nodal support goo. The cache's AddOrGet_nodal_support receives the
        /// idSpecified flag and decides the numbering. This method only supplies the node list,
        /// taken either from a point or from the mapped nodes.
        /// </summary>
        private void ProcessNodalSupport(Goo_Nodal_Support goo_Nodal_Support, bool idSpecified)
        {
            var nodal_supportWS = RfemWsCache.Mapper.Map<nodal_support>(goo_Nodal_Support);
            var pt = goo_Nodal_Support.point3d;

            if (goo_Nodal_Support.point3dSpecified)
            {
                // The point is transformed like node points, and the node at that place is
                // obtained or created with an empty comment and mesh refinement 0. That node
                // becomes the support's only node.
                var ptTransformed = TransformPoint(pt);
                var nodeId = exportCache.AddOrGetNode(ptTransformed, "", 0);
                exportCache.AddOrGet_nodal_support(idSpecified, nodal_supportWS, new int[] { nodeId });
            }
            else
            {
                // Without a point, the node numbers from the mapped object are passed as they are.
                exportCache.AddOrGet_nodal_support(idSpecified, nodal_supportWS, nodal_supportWS.nodes);
            }
        }

        /// <summary>
        /// Writes one line support goo. With a curve, the lines the curve produced become the
        /// support's lines. Without one, the mapped line numbers are passed to
        /// AddOrGet_line_support, which also gets idSpecified and handles numbering.
        /// </summary>
        private void ProcessLineSupport(Goo_Line_Support lineSupportGoo, bool idSpecified)
        {
            var lineSupportWS = RfemWsCache.Mapper.Map<line_support>(lineSupportGoo);
            var curve = lineSupportGoo.curve;

            if (curve != null && curve != null)
            {
                var transformedCurve = TransformGeometry(curve);
                // Every number returned by ExportCurves is kept. A curve that splits into several
                // lines gives a support on all of them.
                var linesId = CacheWriter.ExportCurves(exportCache, (Rhino.Geometry.Curve)transformedCurve);
                // With no line produced, the support is skipped with a warning instead of being
                // created without lines.
                if (linesId.Count == 0)
                {
                    ProcessingExportWarning = $"error: line support no {lineSupportGoo.no} without line reference";
                    return;
                }
                exportCache.AddOrGet_line_support(idSpecified, lineSupportWS, linesId.ToArray());
            }
            else
            {
                exportCache.AddOrGet_line_support(idSpecified, lineSupportWS, lineSupportWS.lines);
            }
        }

        /// <summary>
        /// Writes one line hinge goo through AddOrGet_line_hinge, which gets idSpecified and
        /// handles numbering. A hinge is refused when the goo did not mark its assignment as
        /// specified.
        /// </summary>
        private void ProcessLineHinge(Goo_Line_Hinge lineHingeGoo, bool idSpecified)
        {
            var lineHingeWS = RfemWsCache.Mapper.Map<line_hinge>(lineHingeGoo);

            if (!lineHingeGoo.assigned_toSpecified)
            {
                ProcessingExportWarning = $"error: line hinge no {lineHingeGoo.no} without assignment";
                return;
            }

            exportCache.AddOrGet_line_hinge(idSpecified, lineHingeWS);
        }

        /// <summary>
        /// Reflection test for a public property of that name on the runtime type. An ambiguous
        /// name makes GetProperty throw.
        /// </summary>
        public bool HasProperty(object objectToCheck, string propertyName)
        {
            var type = objectToCheck.GetType();
            return type.GetProperty(propertyName) != null;
        }

        /// <summary>
        /// Reads a public property by name through reflection. GetProperty returns null for a
        /// missing name, so callers must check with HasProperty first.
        /// </summary>
        private static object GetPropertyValueFromObject(object Object, string propertyNameToGet)
        {
            var type = Object.GetType();
            return type.GetProperty(propertyNameToGet).GetValue(Object);
        }

        /// <summary>
        /// Writes a public property by name through reflection, with the same need for the property
        /// to exist as in the read helper above.
        /// </summary>
        private static void SetPropertyValueToObject(object Object, string propertyNameToSet, object value)
        {
            var type = Object.GetType();
            type.GetProperty(propertyNameToSet).SetValue(Object, value);
        }

        /// <summary>
        /// Turns on the web-service object's user-defined-name switch when the goo carries a
        /// non-empty name marked as specified. Only the two flags are set here. The name value
        /// itself comes from the map call in ProcessCommonObject.
        /// </summary>
        private void SetUserNameIfNeeded<gooT, wsT>(gooT gooObject, wsT ws_object) where gooT : IRfemGoo
        {
            // Both checks are needed because only some web-service types have the switch and only
            // some goo types have a name. Objects lacking either one are left untouched.
            if (HasProperty(ws_object, "user_defined_name_enabled") //has name property
                && HasProperty(gooObject, "name")
                )
            {
                var obtainedName = GetPropertyValueFromObject(gooObject, "name").ToString();
                // The goo's nameSpecified property is read without a HasProperty check, so any goo
                // type with a name property must also expose nameSpecified.
                if ((bool)GetPropertyValueFromObject(gooObject, "nameSpecified")
                   && !String.IsNullOrEmpty(obtainedName)
                    )
                {
                    SetPropertyValueToObject(ws_object, "user_defined_name_enabled", true);
                    SetPropertyValueToObject(ws_object, "user_defined_name_enabledSpecified", true);
                }
            }
        }

        /// <summary>
        /// Generic writer used for every kind without its own Process method. It maps the goo, sets
        /// the name switch, picks the matching Max…No counter on exportCache by name, assigns a
        /// number, and appends the object to the given list. It returns false without adding
        /// anything only when a numbered non-load object's number is taken.
        /// </summary>
        public bool ProcessCommonObject<gooT, wsT>(gooT gooObject, Func<gooT, wsT> map, List<wsT> listOfWsObjects, bool idSpecified) where gooT : IRfemGoo
        {
            var wsType = typeof(wsT);

            var ws_object = map(gooObject);
            //set name
            SetUserNameIfNeeded(gooObject, ws_object);

            //set no;

            var property_maxNo = RfemWsCache.propertiesMax.Single(p => p.Name.Equals("Max" + wsType.Name.Replace("_", "") + "No", StringComparison.InvariantCultureIgnoreCase));
            // The counter was found just above by name: "Max" plus the web-service type name
            // without underscores plus "No", compared case-insensitively. For example,
            // cross_section matches MaxCrossSectionNo. Single throws if there are zero or several
            // matches, so every web-service type passed in needs exactly one such counter on
            // RfemWsCache.
            var property_no = wsType.GetProperty("no");

            // Objects that have a load_case property are numbered inside their load case, so a
            // number already below the global counter may still be valid there.
            var property_loadCase = wsType.GetProperty("load_case");

            var assignedNumber = gooObject.no;
            // The counter is read once per call into a local variable and written back after each
            // change, so consecutive calls see each other's numbers.
            var maxNumber = (int)property_maxNo.GetValue(exportCache);


            if (idSpecified)
            {
                if (property_loadCase != null) //if property load case exists do no take into account the cache as the cache is related to the not-load-case objects
                {

                    // A load-type object keeps its requested number unconditionally, and the
                    // counter only ever rises. For example, with counter 4, a requested 2 gives no
                    // 2 and the counter stays 4. A requested 7 gives no 7 and counter 7.
                    property_no.SetValue(ws_object, assignedNumber);
                    if (maxNumber < assignedNumber)
                    {
                        maxNumber = assignedNumber;
                        property_maxNo.SetValue(exportCache, maxNumber);
                    }
                }
                else //take into account the cache as it is holding numbers of the non-load-cases objects
                {
                    // Other objects must ask for a number strictly above the counter. For example,
                    // with counter 4, a requested 5 is accepted and the counter becomes 5. A
                    // requested 4 or 3 is refused with a warning, and the object is not added.
                    if (maxNumber < assignedNumber)
                    {
                        property_no.SetValue(ws_object, assignedNumber);
                        maxNumber = assignedNumber;
                        property_maxNo.SetValue(exportCache, maxNumber);
                    }
                    else
                    {
                        ProcessingExportWarning = $"Can't assign an id (multiple times) on  {wsType.Name} object, value: {assignedNumber}";
                        return false;
                    }
                }
            }
            else
            {
                // The counter is raised first, and that value becomes the object's number. For
                // example, counter 4 gives number 5 and counter 5.
                maxNumber++;
                property_maxNo.SetValue(exportCache, maxNumber);
                property_no.SetValue(ws_object, maxNumber);
            }


            // Reached by every accepted object, so the list grows by exactly one per true result.
            listOfWsObjects.Add(ws_object);
            return true;

        }

        #region Public Methods

        /// <summary>
        /// The text Grasshopper shows for this goo in panels and tooltips. It is the same for every
        /// instance and does not depend on content.
        /// </summary>
        public override string ToString()
        {
            return $"RFEM Data package";
        }

        /// <summary>
        /// Sorts a mixed list of goos into the typed lists by runtime type and then splits every
        /// typed list by number. The typed lists are not cleared first, so calling this twice adds
        /// every goo again, and the split lists then hold duplicates.
        /// </summary>
        public void CategorizeGoos(List<IGH_Goo> otherGoos)
        {
            foreach (var curGoo in otherGoos)
            {
                // The checks run in order and the first match wins. The continue skips the
                // remaining checks and the uncategorized fallback.
                if (curGoo is Goo_Material) { Materials.Add((Goo_Material)curGoo); continue; }
                if (curGoo is Goo_Cross_Section) { CrossSections.Add((Goo_Cross_Section)curGoo); continue; }
                if (curGoo is Goo_Thickness) { Thicknesses.Add((Goo_Thickness)curGoo); continue; }
                if (curGoo is Goo_Node) { Nodes.Add((Goo_Node)curGoo); continue; }
                if (curGoo is Goo_Line) { Lines.Add(((Goo_Line)curGoo)); continue; }
                if (curGoo is Goo_Member) { Members.Add((Goo_Member)curGoo); continue; }
                if (curGoo is Goo_Surface) { Surfaces.Add((Goo_Surface)curGoo); continue; }
                if (curGoo is Goo_Opening) { Openings.Add((Goo_Opening)curGoo); continue; }
                if (curGoo is Goo_Solid) { Solids.Add((Goo_Solid)curGoo); continue; }
                if (curGoo is Goo_Member_Set) { MemberSets.Add((Goo_Member_Set)curGoo); continue; }
                if (curGoo is Goo_Nodal_Support) { NodalSupports.Add((Goo_Nodal_Support)curGoo); continue; }
                if (curGoo is Goo_Nodal_Mesh_Refinement) { NodalMeshRefinements.Add((Goo_Nodal_Mesh_Refinement)curGoo); continue; }
                if (curGoo is Goo_Surface_Results_Adjustment) { SurfaceResultsAdjustments.Add((Goo_Surface_Results_Adjustment)curGoo); continue; }
                if (curGoo is Goo_Surfaces_Contact) { SurfacesContacts.Add((Goo_Surfaces_Contact)curGoo); continue; }
                if (curGoo is Goo_Rigid_Link) { RigidLinks.Add((Goo_Rigid_Link)curGoo); continue; }
                if (curGoo is Goo_Nodal_Release) { NodalReleases.Add((Goo_Nodal_Release)curGoo); continue; }
                if (curGoo is Goo_Line_Release) { LineReleases.Add((Goo_Line_Release)curGoo); continue; }
                if (curGoo is Goo_Line_Support) { LineSupports.Add((Goo_Line_Support)curGoo); continue; }
                if (curGoo is Goo_Line_Mesh_Refinement) { LineMeshRefinements.Add((Goo_Line_Mesh_Refinement)curGoo); continue; }
                if (curGoo is Goo_Line_Hinge) { LineHinges.Add((Goo_Line_Hinge)curGoo); continue; }
                if (curGoo is Goo_Member_Hinge) { MemberHinges.Add((Goo_Member_Hinge)curGoo); continue; }
                if (curGoo is Goo_Member_Eccentricity) { MemberEccentricities.Add((Goo_Member_Eccentricity)curGoo); continue; }
                if (curGoo is Goo_Member_Nonlinearity) { MemberNonlinearities.Add((Goo_Member_Nonlinearity)curGoo); continue; }
                if (curGoo is Goo_Member_Definable_Stiffness) { MemberDefinableStiffnesses.Add((Goo_Member_Definable_Stiffness)curGoo); continue; }
                if (curGoo is Goo_Surface_Support) { SurfaceSupports.Add((Goo_Surface_Support)curGoo); continue; }
                if (curGoo is Goo_Surface_Eccentricity) { SurfaceEccentricities.Add((Goo_Surface_Eccentricity)curGoo); continue; }
                if (curGoo is Goo_Surface_Mesh_Refinement) { SurfaceMeshRefinements.Add((Goo_Surface_Mesh_Refinement)curGoo); continue; }
                if (curGoo is Goo_Solid_Gas) { SolidGases.Add((Goo_Solid_Gas)curGoo); continue; }
                if (curGoo is Goo_Surfaces_Contact_Type) { SurfacesContactTypes.Add((Goo_Surfaces_Contact_Type)curGoo); continue; }
                if (curGoo is Goo_Nodal_Release_Type) { NodalReleaseTypes.Add((Goo_Nodal_Release_Type)curGoo); continue; }
                if (curGoo is Goo_Line_Release_Type) { LineReleaseTypes.Add((Goo_Line_Release_Type)curGoo); continue; }
                if (curGoo is Goo_Imperfection_Case) { ImperfectionCases.Add((Goo_Imperfection_Case)curGoo); continue; }
                if (curGoo is Goo_Member_Imperfection) { MemberImperfections.Add((Goo_Member_Imperfection)curGoo); continue; }
                if (curGoo is Goo_Member_Set_Imperfection) { MemberSetImperfections.Add((Goo_Member_Set_Imperfection)curGoo); continue; }
                if (curGoo is Goo_Load_Case) { LoadCases.Add((Goo_Load_Case)curGoo); continue; }
                if (curGoo is Goo_Design_Situation) { DesignSituations.Add((Goo_Design_Situation)curGoo); continue; }
                if (curGoo is Goo_Load_Combination) { LoadCombinations.Add((Goo_Load_Combination)curGoo); continue; }
                if (curGoo is Goo_Static_Analysis_Settings) { StaticAnalysisSettings.Add((Goo_Static_Analysis_Settings)curGoo); continue; }
                if (curGoo is Goo_Nodal_Load) { NodalLoads.Add((Goo_Nodal_Load)curGoo); continue; }
                if (curGoo is Goo_Line_Load) { LineLoads.Add((Goo_Line_Load)curGoo); continue; }
                if (curGoo is Goo_Member_Load) { MemberLoads.Add((Goo_Member_Load)curGoo); continue; }
                if (curGoo is Goo_Surface_Load) { SurfaceLoads.Add((Goo_Surface_Load)curGoo); continue; }
                if (curGoo is Goo_Solid_Load) { SolidLoads.Add((Goo_Solid_Load)curGoo); continue; }
                if (curGoo is Goo_Opening_Load) { OpeningLoads.Add((Goo_Opening_Load)curGoo); continue; }
                if (curGoo is Goo_Member_Set_Load) { MemberSetLoads.Add((Goo_Member_Set_Load)curGoo); continue; }
                if (curGoo is Goo_Free_Polygon_Load) { FreePolygonLoads.Add((Goo_Free_Polygon_Load)curGoo); continue; }
                if (curGoo is Goo_Imposed_Nodal_Deformation) { ImposedNodalDeformations.Add((Goo_Imposed_Nodal_Deformation)curGoo); continue; }
                if (curGoo is Goo_Imposed_Line_Deformation) { ImposedLineDeformations.Add((Goo_Imposed_Line_Deformation)curGoo); continue; }
                // Reached only when no type test matched. The goo is kept, not dropped, and
                // counted.
                NotCategorizedGoos.Add(curGoo);
                NotCategorizedCount++;
            }

            // Splitting runs once after all goos are sorted, so it sees the complete typed lists.
            CategorizeGoosTo2Parts();
        }



        /// <summary>
        /// Applies the split to every kind, each time with the matching full, WithIds and
        /// WithoutIds lists. A kind added elsewhere in the class needs a line here too, or its
        /// split lists stay empty and RunWriteProcess writes nothing for it.
        /// </summary>
        private void CategorizeGoosTo2Parts()
        {
            CategorizeGoosTo2Parts<Goo_Material>(Materials, MaterialsWithIds, MaterialsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Cross_Section>(CrossSections, CrossSectionsWithIds, CrossSectionsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Thickness>(Thicknesses, ThicknessesWithIds, ThicknessesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Node>(Nodes, NodesWithIds, NodesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Line>(Lines, LinesWithIds, LinesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Member>(Members, MembersWithIds, MembersWithoutIds);
            CategorizeGoosTo2Parts<Goo_Surface>(Surfaces, SurfacesWithIds, SurfacesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Opening>(Openings, OpeningsWithIds, OpeningsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Solid>(Solids, SolidsWithIds, SolidsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Member_Set>(MemberSets, MemberSetsWithIds, MemberSetsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Nodal_Support>(NodalSupports, NodalSupportsWithIds, NodalSupportsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Nodal_Mesh_Refinement>(NodalMeshRefinements, NodalMeshRefinementsWithIds,
                NodalMeshRefinementsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Surface_Results_Adjustment>(SurfaceResultsAdjustments,
                SurfaceResultsAdjustmentsWithIds, SurfaceResultsAdjustmentsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Surfaces_Contact>(SurfacesContacts, SurfacesContactsWithIds, SurfacesContactsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Rigid_Link>(RigidLinks, RigidLinksWithIds, RigidLinksWithoutIds);
            CategorizeGoosTo2Parts<Goo_Nodal_Release>(NodalReleases, NodalReleasesWithIds, NodalReleasesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Line_Release>(LineReleases, LineReleasesWithIds, LineReleasesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Line_Support>(LineSupports, LineSupportsWithIds, LineSupportsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Line_Mesh_Refinement>(LineMeshRefinements, LineMeshRefinementsWithIds, LineMeshRefinementsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Line_Hinge>(LineHinges, LineHingesWithIds, LineHingesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Member_Hinge>(MemberHinges, MemberHingesWithIds, MemberHingesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Member_Eccentricity>(MemberEccentricities, MemberEccentricitiesWithIds, MemberEccentricitiesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Member_Nonlinearity>(MemberNonlinearities, MemberNonlinearitiesWithIds, MemberNonlinearitiesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Member_Definable_Stiffness>(MemberDefinableStiffnesses, MemberDefinableStiffnessesWithIds, MemberDefinableStiffnessesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Surface_Support>(SurfaceSupports, SurfaceSupportsWithIds, SurfaceSupportsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Surface_Eccentricity>(SurfaceEccentricities, SurfaceEccentricitiesWithIds, SurfaceEccentricitiesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Surface_Mesh_Refinement>(SurfaceMeshRefinements, SurfaceMeshRefinementsWithIds, SurfaceMeshRefinementsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Solid_Gas>(SolidGases, SolidGasesWithIds, SolidGasesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Surfaces_Contact_Type>(SurfacesContactTypes, SurfacesContactTypesWithIds, SurfacesContactTypesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Nodal_Release_Type>(NodalReleaseTypes, NodalReleaseTypesWithIds, NodalReleaseTypesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Line_Release_Type>(LineReleaseTypes, LineReleaseTypesWithIds, LineReleaseTypesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Imperfection_Case>(ImperfectionCases, ImperfectionCasesWithIds, ImperfectionCasesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Member_Imperfection>(MemberImperfections, MemberImperfectionsWithIds, MemberImperfectionsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Member_Set_Imperfection>(MemberSetImperfections, MemberSetImperfectionsWithIds, MemberSetImperfectionsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Load_Case>(LoadCases, LoadCasesWithIds, LoadCasesWithoutIds);
            CategorizeGoosTo2Parts<Goo_Design_Situation>(DesignSituations, DesignSituationsWithIds, DesignSituationsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Load_Combination>(LoadCombinations, LoadCombinationsWithIds, LoadCombinationsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Static_Analysis_Settings>(StaticAnalysisSettings, StaticAnalysisSettingsWithIds, StaticAnalysisSettingsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Nodal_Load>(NodalLoads, NodalLoadsWithIds, NodalLoadsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Line_Load>(LineLoads, LineLoadsWithIds, LineLoadsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Member_Load>(MemberLoads, MemberLoadsWithIds, MemberLoadsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Surface_Load>(SurfaceLoads, SurfaceLoadsWithIds, SurfaceLoadsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Solid_Load>(SolidLoads, SolidLoadsWithIds, SolidLoadsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Opening_Load>(OpeningLoads, OpeningLoadsWithIds, OpeningLoadsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Member_Set_Load>(MemberSetLoads, MemberSetLoadsWithIds, MemberSetLoadsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Free_Polygon_Load>(FreePolygonLoads, FreePolygonLoadsWithIds, FreePolygonLoadsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Imposed_Nodal_Deformation>(ImposedNodalDeformations, ImposedNodalDeformationsWithIds, ImposedNodalDeformationsWithoutIds);
            CategorizeGoosTo2Parts<Goo_Imposed_Line_Deformation>(ImposedLineDeformations, ImposedLineDeformationsWithIds, ImposedLineDeformationsWithoutIds);
        }
        #endregion
        #region maximum count
        /// <summary>
        /// Highest existing number per object type in the connected model, filled by
        /// EvaluateGetMaximumNumbers. Each stays 0 until then, and it also stays at its previous
        /// value when the model has no objects of that type. RunWriteProcess uses these values as
        /// the floor for automatic numbering.
        /// </summary>
        public int MaxMaterialNumber { get; set; }
        public int MaxCrossSectionNumber { get; set; }
        public int MaxThicknessNumber { get; set; }
        public int MaxNodeNumber { get; set; }
        public int MaxLineNumber { get; set; }
        public int MaxMemberNumber { get; set; }
        public int MaxSurfaceNumber { get; set; }
        public int MaxOpeningNumber { get; set; }
        public int MaxSolidNumber { get; set; }
        public int MaxMemberSetNumber { get; set; }
        public int MaxNodalSupportNumber { get; set; }
        public int MaxNodalMeshRefinementNumber { get; set; }
        public int MaxSurfaceResultsAdjustmentNumber { get; set; }
        public int MaxSurfacesContactNumber { get; set; }
        public int MaxRigidLinkNumber { get; set; }
        public int MaxNodalReleaseNumber { get; set; }
        public int MaxLineReleaseNumber { get; set; }
        public int MaxLineSupportNumber { get; set; }
        public int MaxLineMeshRefinementNumber { get; set; }
        public int MaxLineHingeNumber { get; set; }
        public int MaxMemberHingeNumber { get; set; }
        public int MaxMemberEccentricityNumber { get; set; }
        public int MaxMemberNonlinearityNumber { get; set; }
        public int MaxMemberDefinableStiffnessNumber { get; set; }
        public int MaxSurfaceSupportNumber { get; set; }
        public int MaxSurfaceEccentricityNumber { get; set; }
        public int MaxSurfaceMeshRefinementNumber { get; set; }
        public int MaxSolidGasNumber { get; set; }
        public int MaxSurfacesContactTypeNumber { get; set; }
        public int MaxNodalReleaseTypeNumber { get; set; }
        public int MaxLineReleaseTypeNumber { get; set; }
        public int MaxImperfectionCaseNumber { get; set; }
        public int MaxMemberImperfectionNumber { get; set; }
        public int MaxMemberSetImperfectionNumber { get; set; }
        public int MaxLoadCaseNumber { get; set; }
        public int MaxDesignSituationNumber { get; set; }
        public int MaxLoadCombinationNumber { get; set; }
        public int MaxStaticAnalysisSettingsNumber { get; set; }
        public int MaxNodalLoadNumber { get; set; }
        public int MaxLineLoadNumber { get; set; }
        public int MaxMemberLoadNumber { get; set; }
        public int MaxSurfaceLoadNumber { get; set; }
        public int MaxSolidLoadNumber { get; set; }
        public int MaxOpeningLoadNumber { get; set; }
        public int MaxMemberSetLoadNumber { get; set; }
        public int MaxFreePolygonLoadNumber { get; set; }
        public int MaxImposedNodalDeformationNumber { get; set; }
        public int MaxImposedLineDeformationNumber { get; set; }


        /// <summary>
        /// Reads, type by type, all object numbers from the model and keeps the largest in the
        /// matching Max*Number property. Model-level types are queried with parent number 0.
        /// Imperfection and load kinds are queried once per case number, keeping the largest over
        /// all cases. It also stores the case number arrays for later use and returns true whenever
        /// it finishes.
        /// </summary>
        public bool EvaluateGetMaximumNumbers(RfemModelClient rfemModel)
        {
            int[] numbers;
            // Parent number 0 asks for model-level objects. The per-case queries further down pass
            // a case number instead.
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MATERIAL, 0);
            // Max throws on an empty array, so the maximum is taken only when numbers exist.
            // Otherwise the property keeps its current value.
            if (numbers.Any())
            {
                MaxMaterialNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_CROSS_SECTION, 0);
            if (numbers.Any())
            {
                MaxCrossSectionNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_THICKNESS, 0);
            if (numbers.Any())
            {
                MaxThicknessNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_NODE, 0);
            if (numbers.Any())
            {
                MaxNodeNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_LINE, 0);
            if (numbers.Any())
            {
                MaxLineNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MEMBER, 0);
            if (numbers.Any())
            {
                MaxMemberNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_SURFACE, 0);
            if (numbers.Any())
            {
                MaxSurfaceNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_OPENING, 0);
            if (numbers.Any())
            {
                MaxOpeningNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_SOLID, 0);
            if (numbers.Any())
            {
                MaxSolidNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MEMBER_SET, 0);
            if (numbers.Any())
            {
                MaxMemberSetNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_NODAL_SUPPORT, 0);
            if (numbers.Any())
            {
                MaxNodalSupportNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_NODAL_MESH_REFINEMENT, 0);
            if (numbers.Any())
            {
                MaxNodalMeshRefinementNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_SURFACE_RESULTS_ADJUSTMENT, 0);
            if (numbers.Any())
            {
                MaxSurfaceResultsAdjustmentNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_SURFACES_CONTACT, 0);
            if (numbers.Any())
            {
                MaxSurfacesContactNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_RIGID_LINK, 0);
            if (numbers.Any())
            {
                MaxRigidLinkNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_NODAL_RELEASE, 0);
            if (numbers.Any())
            {
                MaxNodalReleaseNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_LINE_RELEASE, 0);
            if (numbers.Any())
            {
                MaxLineReleaseNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_LINE_SUPPORT, 0);
            if (numbers.Any())
            {
                MaxLineSupportNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_LINE_MESH_REFINEMENT, 0);
            if (numbers.Any())
            {
                MaxLineMeshRefinementNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_LINE_HINGE, 0);
            if (numbers.Any())
            {
                MaxLineHingeNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MEMBER_HINGE, 0);
            if (numbers.Any())
            {
                MaxMemberHingeNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MEMBER_ECCENTRICITY, 0);
            if (numbers.Any())
            {
                MaxMemberEccentricityNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MEMBER_NONLINEARITY, 0);
            if (numbers.Any())
            {
                MaxMemberNonlinearityNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MEMBER_DEFINABLE_STIFFNESS, 0);
            if (numbers.Any())
            {
                MaxMemberDefinableStiffnessNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_SURFACE_SUPPORT, 0);
            if (numbers.Any())
            {
                MaxSurfaceSupportNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_SURFACE_ECCENTRICITY, 0);
            if (numbers.Any())
            {
                MaxSurfaceEccentricityNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_SURFACE_MESH_REFINEMENT, 0);
            if (numbers.Any())
            {
                MaxSurfaceMeshRefinementNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_SOLID_GAS, 0);
            if (numbers.Any())
            {
                MaxSolidGasNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_SURFACES_CONTACT_TYPE, 0);
            if (numbers.Any())
            {
                MaxSurfacesContactTypeNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_NODAL_RELEASE_TYPE, 0);
            if (numbers.Any())
            {
                MaxNodalReleaseTypeNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_LINE_RELEASE_TYPE, 0);
            if (numbers.Any())
            {
                MaxLineReleaseTypeNumber = numbers.Max();
            }
            // The case numbers are kept in a property because the two loops below need them as
            // parents.
            ImperfectionCaseNumbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_IMPERFECTION_CASE, 0);
            if (ImperfectionCaseNumbers.Any())
            {
                MaxImperfectionCaseNumber = ImperfectionCaseNumbers.Max();
            }
            foreach (var imperfectionCaseNo in ImperfectionCaseNumbers)
            {
                // Each imperfection case is asked for its member imperfections. For example, case
                // 1 holding [1, 2] and case 2 holding [5] give MaxMemberImperfectionNumber 5.
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MEMBER_IMPERFECTION, imperfectionCaseNo);
                if (numbers.Any())
                {
                    // Math.Max against the running value keeps the maximum across all cases, and
                    // across earlier calls as well.
                    MaxMemberImperfectionNumber = Math.Max(numbers.Max(), MaxMemberImperfectionNumber);
                }
            }
            foreach (var imperfectionCaseNo in ImperfectionCaseNumbers)
            {
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MEMBER_SET_IMPERFECTION, imperfectionCaseNo);
                if (numbers.Any())
                {
                    MaxMemberSetImperfectionNumber = Math.Max(numbers.Max(), MaxMemberSetImperfectionNumber);
                }
            }
            // Load case numbers are stored for the per-load-case loops that follow. An empty model
            // leaves the array empty, so those loops do nothing.
            LoadCaseNumbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_LOAD_CASE, 0);
            if (LoadCaseNumbers.Any())
            {
                MaxLoadCaseNumber = LoadCaseNumbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_DESIGN_SITUATION, 0);
            if (numbers.Any())
            {
                MaxDesignSituationNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_LOAD_COMBINATION, 0);
            if (numbers.Any())
            {
                MaxLoadCombinationNumber = numbers.Max();
            }
            numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_STATIC_ANALYSIS_SETTINGS, 0);
            if (numbers.Any())
            {
                MaxStaticAnalysisSettingsNumber = numbers.Max();
            }
            foreach (var loadCaseNo in LoadCaseNumbers)
            {
                // Each load case is queried separately. The stored value is the largest number of
                // that load kind in any load case.
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_NODAL_LOAD, loadCaseNo);
                if (numbers.Any())
                {
                    MaxNodalLoadNumber = Math.Max(numbers.Max(), MaxNodalLoadNumber);
                }
            }
            foreach (var loadCaseNo in LoadCaseNumbers)
            {
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_LINE_LOAD, loadCaseNo);
                if (numbers.Any())
                {
                    MaxLineLoadNumber = Math.Max(numbers.Max(), MaxLineLoadNumber);
                }
            }
            foreach (var loadCaseNo in LoadCaseNumbers)
            {
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MEMBER_LOAD, loadCaseNo);
                if (numbers.Any())
                {
                    MaxMemberLoadNumber = Math.Max(numbers.Max(), MaxMemberLoadNumber);
                }
            }
            foreach (var loadCaseNo in LoadCaseNumbers)
            {
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_SURFACE_LOAD, loadCaseNo);
                if (numbers.Any())
                {
                    MaxSurfaceLoadNumber = Math.Max(numbers.Max(), MaxSurfaceLoadNumber);
                }
            }
            foreach (var loadCaseNo in LoadCaseNumbers)
            {
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_SOLID_LOAD, loadCaseNo);
                if (numbers.Any())
                {
                    MaxSolidLoadNumber = Math.Max(numbers.Max(), MaxSolidLoadNumber);
                }
            }
            foreach (var loadCaseNo in LoadCaseNumbers)
            {
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_OPENING_LOAD, loadCaseNo);
                if (numbers.Any())
                {
                    MaxOpeningLoadNumber = Math.Max(numbers.Max(), MaxOpeningLoadNumber);
                }
            }
            foreach (var loadCaseNo in LoadCaseNumbers)
            {
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MEMBER_SET_LOAD, loadCaseNo);
                if (numbers.Any())
                {
                    MaxMemberSetLoadNumber = Math.Max(numbers.Max(), MaxMemberSetLoadNumber);
                }
            }
            foreach (var loadCaseNo in LoadCaseNumbers)
            {
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_FREE_POLYGON_LOAD, loadCaseNo);
                if (numbers.Any())
                {
                    MaxFreePolygonLoadNumber = Math.Max(numbers.Max(), MaxFreePolygonLoadNumber);
                }
            }
            foreach (var loadCaseNo in LoadCaseNumbers)
            {
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_IMPOSED_NODAL_DEFORMATION, loadCaseNo);
                if (numbers.Any())
                {
                    MaxImposedNodalDeformationNumber = Math.Max(numbers.Max(), MaxImposedNodalDeformationNumber);
                }
            }
            foreach (var loadCaseNo in LoadCaseNumbers)
            {
                numbers = rfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_IMPOSED_LINE_DEFORMATION, loadCaseNo);
                if (numbers.Any())
                {
                    MaxImposedLineDeformationNumber = Math.Max(numbers.Max(), MaxImposedLineDeformationNumber);
                }
            }
            // No path returns false. A failing model call would surface as an exception from
            // get_all_object_numbers rather than through this value.
            return true;
        }
        #endregion

        /// <summary>
        /// Copies only the full per-type lists, duplicating each goo, plus CacheType. The WithIds
        /// and WithoutIds lists, exportCache, the transform delegates, the Max*Number values and
        /// the warnings are not carried over, so CategorizeGoos and the remaining setup must run
        /// again on the copy before it can write.
        /// </summary>
        public override IGH_Goo Duplicate()
        {
            return new GooCache
            {
                Materials = Materials.Select(l => l.Duplicate()).Cast<Goo_Material>().ToList(),
                CrossSections = CrossSections.Select(l => l.Duplicate()).Cast<Goo_Cross_Section>().ToList(),
                Thicknesses = Thicknesses.Select(l => l.Duplicate()).Cast<Goo_Thickness>().ToList(),
                Nodes = Nodes.Select(l => l.Duplicate()).Cast<Goo_Node>().ToList(),
                Lines = Lines.Select(l => l.Duplicate()).Cast<Goo_Line>().ToList(),
                Members = Members.Select(l => l.Duplicate()).Cast<Goo_Member>().ToList(),
                Surfaces = Surfaces.Select(l => l.Duplicate()).Cast<Goo_Surface>().ToList(),
                Openings = Openings.Select(l => l.Duplicate()).Cast<Goo_Opening>().ToList(),
                Solids = Solids.Select(l => l.Duplicate()).Cast<Goo_Solid>().ToList(),
                MemberSets = MemberSets.Select(l => l.Duplicate()).Cast<Goo_Member_Set>().ToList(),
                NodalSupports = NodalSupports.Select(l => l.Duplicate()).Cast<Goo_Nodal_Support>().ToList(),
                NodalMeshRefinements = NodalMeshRefinements.Select(l => l.Duplicate()).Cast<Goo_Nodal_Mesh_Refinement>().ToList(),
                SurfaceResultsAdjustments = SurfaceResultsAdjustments.Select(l => l.Duplicate()).Cast<Goo_Surface_Results_Adjustment>().ToList(),
                SurfacesContacts = SurfacesContacts.Select(l => l.Duplicate()).Cast<Goo_Surfaces_Contact>().ToList(),
                RigidLinks = RigidLinks.Select(l => l.Duplicate()).Cast<Goo_Rigid_Link>().ToList(),
                NodalReleases = NodalReleases.Select(l => l.Duplicate()).Cast<Goo_Nodal_Release>().ToList(),
                LineReleases = LineReleases.Select(l => l.Duplicate()).Cast<Goo_Line_Release>().ToList(),
                LineSupports = LineSupports.Select(l => l.Duplicate()).Cast<Goo_Line_Support>().ToList(),
                LineMeshRefinements = LineMeshRefinements.Select(l => l.Duplicate()).Cast<Goo_Line_Mesh_Refinement>().ToList(),
                LineHinges = LineHinges.Select(l => l.Duplicate()).Cast<Goo_Line_Hinge>().ToList(),
                MemberHinges = MemberHinges.Select(l => l.Duplicate()).Cast<Goo_Member_Hinge>().ToList(),
                MemberEccentricities = MemberEccentricities.Select(l => l.Duplicate()).Cast<Goo_Member_Eccentricity>().ToList(),
                MemberNonlinearities = MemberNonlinearities.Select(l => l.Duplicate()).Cast<Goo_Member_Nonlinearity>().ToList(),
                MemberDefinableStiffnesses = MemberDefinableStiffnesses.Select(l => l.Duplicate()).Cast<Goo_Member_Definable_Stiffness>().ToList(),
                SurfaceSupports = SurfaceSupports.Select(l => l.Duplicate()).Cast<Goo_Surface_Support>().ToList(),
                SurfaceEccentricities = SurfaceEccentricities.Select(l => l.Duplicate()).Cast<Goo_Surface_Eccentricity>().ToList(),
                SurfaceMeshRefinements = SurfaceMeshRefinements.Select(l => l.Duplicate()).Cast<Goo_Surface_Mesh_Refinement>().ToList(),
                SolidGases = SolidGases.Select(l => l.Duplicate()).Cast<Goo_Solid_Gas>().ToList(),
                SurfacesContactTypes = SurfacesContactTypes.Select(l => l.Duplicate()).Cast<Goo_Surfaces_Contact_Type>().ToList(),
                NodalReleaseTypes = NodalReleaseTypes.Select(l => l.Duplicate()).Cast<Goo_Nodal_Release_Type>().ToList(),
                LineReleaseTypes = LineReleaseTypes.Select(l => l.Duplicate()).Cast<Goo_Line_Release_Type>().ToList(),
                ImperfectionCases = ImperfectionCases.Select(l => l.Duplicate()).Cast<Goo_Imperfection_Case>().ToList(),
                MemberImperfections = MemberImperfections.Select(l => l.Duplicate()).Cast<Goo_Member_Imperfection>().ToList(),
                MemberSetImperfections = MemberSetImperfections.Select(l => l.Duplicate()).Cast<Goo_Member_Set_Imperfection>().ToList(),
                LoadCases = LoadCases.Select(l => l.Duplicate()).Cast<Goo_Load_Case>().ToList(),
                DesignSituations = DesignSituations.Select(l => l.Duplicate()).Cast<Goo_Design_Situation>().ToList(),
                LoadCombinations = LoadCombinations.Select(l => l.Duplicate()).Cast<Goo_Load_Combination>().ToList(),
                StaticAnalysisSettings = StaticAnalysisSettings.Select(l => l.Duplicate()).Cast<Goo_Static_Analysis_Settings>().ToList(),
                NodalLoads = NodalLoads.Select(l => l.Duplicate()).Cast<Goo_Nodal_Load>().ToList(),
                LineLoads = LineLoads.Select(l => l.Duplicate()).Cast<Goo_Line_Load>().ToList(),
                MemberLoads = MemberLoads.Select(l => l.Duplicate()).Cast<Goo_Member_Load>().ToList(),
                SurfaceLoads = SurfaceLoads.Select(l => l.Duplicate()).Cast<Goo_Surface_Load>().ToList(),
                SolidLoads = SolidLoads.Select(l => l.Duplicate()).Cast<Goo_Solid_Load>().ToList(),
                OpeningLoads = OpeningLoads.Select(l => l.Duplicate()).Cast<Goo_Opening_Load>().ToList(),
                MemberSetLoads = MemberSetLoads.Select(l => l.Duplicate()).Cast<Goo_Member_Set_Load>().ToList(),
                FreePolygonLoads = FreePolygonLoads.Select(l => l.Duplicate()).Cast<Goo_Free_Polygon_Load>().ToList(),
                ImposedNodalDeformations = ImposedNodalDeformations.Select(l => l.Duplicate()).Cast<Goo_Imposed_Nodal_Deformation>().ToList(),
                ImposedLineDeformations = ImposedLineDeformations.Select(l => l.Duplicate()).Cast<Goo_Imposed_Line_Deformation>().ToList(),
                CacheType = CacheType


            };
        }

        /// <summary>
        /// Writes all categorized goos into exportCache in a fixed kind order, nodes before lines
        /// and lines before members and surfaces. Each kind follows the same three steps: goos with
        /// numbers first, in sorted order; then the cache counter is raised to at least the model
        /// maximum from EvaluateGetMaximumNumbers; then goos without numbers get numbers above
        /// both. Return values and warnings of the individual calls are not checked here.
        /// </summary>
        public void RunWriteProcess()
        {
            // Numbered materials are checked only against the cache counter at this point, because
            // the model maximum is applied on the next line.
            MaterialsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<material>, exportCache.list_material, true));
            // Math.Max keeps whichever is higher, the numbers just given to numbered goos or the
            // model's highest existing number. For example, user numbers 3 and 5 and a model
            // maximum of 20 set the counter to 20.
            exportCache.MaxMaterialNo = Math.Max(exportCache.MaxMaterialNo, MaxMaterialNumber);
            // Following the example above, unnumbered materials now get 21, 22 and so on, above
            // both the user numbers and the model's existing materials.
            MaterialsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<material>, exportCache.list_material, false));
            CrossSectionsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<cross_section>, exportCache.list_cross_section, true));
            exportCache.MaxCrossSectionNo = Math.Max(exportCache.MaxCrossSectionNo, MaxCrossSectionNumber);
            CrossSectionsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<cross_section>, exportCache.list_cross_section, false));
            ThicknessesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<thickness>, exportCache.list_thickness, true));
            exportCache.MaxThicknessNo = Math.Max(exportCache.MaxThicknessNo, MaxThicknessNumber);
            ThicknessesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<thickness>, exportCache.list_thickness, false));
            // Nodes go first among the geometry kinds, so their numbers already exist when lines,
            // members and supports refer to nodes or create them.
            NodesWithIds.ForEach(o => ProcessNode(o, true));
            // MaxNodeId is the node counter on the cache, and it is raised to the model's highest
            // node number in the same way as the other counters.
            exportCache.MaxNodeId = Math.Max(exportCache.MaxNodeId, MaxNodeNumber);
            NodesWithoutIds.ForEach(o => ProcessNode(o, false));
            // Lines run after nodes and before members and surfaces, whose curves may produce or
            // reuse lines through CacheWriter.ExportCurves.
            LinesWithIds.ForEach(o => ProcessLine(o, true));
            // Raising MaxLineId here also sets the prediction that ProcessLine uses for unnumbered
            // lines, so their expected numbers start above the model's existing lines.
            exportCache.MaxLineId = Math.Max(exportCache.MaxLineId, MaxLineNumber);
            LinesWithoutIds.ForEach(o => ProcessLine(o, false));
            // Members run after lines, so a member curve matching a line already exported above
            // can resolve to that line.
            MembersWithIds.ForEach(o => ProcessMember(o, true));
            exportCache.MaxMemberNo = Math.Max(exportCache.MaxMemberNo, MaxMemberNumber);
            MembersWithoutIds.ForEach(o => ProcessMember(o, false));
            // Surfaces are written before openings and before the surface-related kinds that
            // follow.
            SurfacesWithIds.ForEach(o => ProcessSurface(o, true));
            exportCache.MaxSurfaceId = Math.Max(exportCache.MaxSurfaceId, MaxSurfaceNumber);
            SurfacesWithoutIds.ForEach(o => ProcessSurface(o, false));
            // Openings also call ExportCurves for their outer loops, so their boundary lines
            // continue from the line counter as left by the line, member and surface steps.
            OpeningsWithIds.ForEach(o => ProcessOpening(o, true));
            exportCache.MaxOpeningNo = Math.Max(exportCache.MaxOpeningNo, MaxOpeningNumber);
            OpeningsWithoutIds.ForEach(o => ProcessOpening(o, false));
            // Solids and member sets use the generic writer, so their web-service types must each
            // have one counter named after them on RfemWsCache.
            SolidsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<solid>, exportCache.list_solid, true));
            exportCache.MaxSolidNo = Math.Max(exportCache.MaxSolidNo, MaxSolidNumber);
            SolidsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<solid>, exportCache.list_solid, false));
            MemberSetsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_set>, exportCache.list_member_set, true));
            exportCache.MaxMemberSetNo = Math.Max(exportCache.MaxMemberSetNo, MaxMemberSetNumber);
            MemberSetsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_set>, exportCache.list_member_set, false));
            // Nodal supports run after nodes, so a support given by point can find or add its node
            // in the same cache.
            NodalSupportsWithIds.ForEach(o => ProcessNodalSupport(o, true));
            exportCache.MaxNodalSupportNo = Math.Max(exportCache.MaxNodalSupportNo, MaxNodalSupportNumber);
            NodalSupportsWithoutIds.ForEach(o => ProcessNodalSupport(o, false));
            NodalMeshRefinementsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<nodal_mesh_refinement>, exportCache.list_nodal_mesh_refinement, true));
            exportCache.MaxNodalMeshRefinementNo = Math.Max(exportCache.MaxNodalMeshRefinementNo, MaxNodalMeshRefinementNumber);
            NodalMeshRefinementsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<nodal_mesh_refinement>, exportCache.list_nodal_mesh_refinement, false));
            SurfaceResultsAdjustmentsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surface_results_adjustment>, exportCache.list_surface_results_adjustment, true));
            exportCache.MaxSurfaceResultsAdjustmentNo = Math.Max(exportCache.MaxSurfaceResultsAdjustmentNo, MaxSurfaceResultsAdjustmentNumber);
            SurfaceResultsAdjustmentsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surface_results_adjustment>, exportCache.list_surface_results_adjustment, false));
            SurfacesContactsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surfaces_contact>, exportCache.list_surfaces_contact, true));
            exportCache.MaxSurfacesContactNo = Math.Max(exportCache.MaxSurfacesContactNo, MaxSurfacesContactNumber);
            SurfacesContactsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surfaces_contact>, exportCache.list_surfaces_contact, false));
            RigidLinksWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<rigid_link>, exportCache.list_rigid_link, true));
            exportCache.MaxRigidLinkNo = Math.Max(exportCache.MaxRigidLinkNo, MaxRigidLinkNumber);
            RigidLinksWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<rigid_link>, exportCache.list_rigid_link, false));
            NodalReleasesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<nodal_release>, exportCache.list_nodal_release, true));
            exportCache.MaxNodalReleaseNo = Math.Max(exportCache.MaxNodalReleaseNo, MaxNodalReleaseNumber);
            NodalReleasesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<nodal_release>, exportCache.list_nodal_release, false));
            LineReleasesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<line_release>, exportCache.list_line_release, true));
            exportCache.MaxLineReleaseNo = Math.Max(exportCache.MaxLineReleaseNo, MaxLineReleaseNumber);
            LineReleasesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<line_release>, exportCache.list_line_release, false));
            // Line supports run after lines, and their curves go through the same ExportCurves
            // path.
            LineSupportsWithIds.ForEach(o => ProcessLineSupport(o, true));
            exportCache.MaxLineSupportNo = Math.Max(exportCache.MaxLineSupportNo, MaxLineSupportNumber);
            LineSupportsWithoutIds.ForEach(o => ProcessLineSupport(o, false));
            LineMeshRefinementsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<line_mesh_refinement>, exportCache.list_line_mesh_refinement, true));
            exportCache.MaxLineMeshRefinementNo = Math.Max(exportCache.MaxLineMeshRefinementNo, MaxLineMeshRefinementNumber);
            LineMeshRefinementsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<line_mesh_refinement>, exportCache.list_line_mesh_refinement, false));
            // Line hinges carry no geometry of their own and pass straight to the cache's
            // AddOrGet_line_hinge.
            LineHingesWithIds.ForEach(o => ProcessLineHinge(o, true));
            exportCache.MaxLineHingeNo = Math.Max(exportCache.MaxLineHingeNo, MaxLineHingeNumber);
            LineHingesWithoutIds.ForEach(o => ProcessLineHinge(o, false));
            MemberHingesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_hinge>, exportCache.list_member_hinge, true));
            exportCache.MaxMemberHingeNo = Math.Max(exportCache.MaxMemberHingeNo, MaxMemberHingeNumber);
            MemberHingesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_hinge>, exportCache.list_member_hinge, false));
            MemberEccentricitiesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_eccentricity>, exportCache.list_member_eccentricity, true));
            exportCache.MaxMemberEccentricityNo = Math.Max(exportCache.MaxMemberEccentricityNo, MaxMemberEccentricityNumber);
            MemberEccentricitiesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_eccentricity>, exportCache.list_member_eccentricity, false));
            MemberNonlinearitiesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_nonlinearity>, exportCache.list_member_nonlinearity, true));
            exportCache.MaxMemberNonlinearityNo = Math.Max(exportCache.MaxMemberNonlinearityNo, MaxMemberNonlinearityNumber);
            MemberNonlinearitiesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_nonlinearity>, exportCache.list_member_nonlinearity, false));
            MemberDefinableStiffnessesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_definable_stiffness>, exportCache.list_member_definable_stiffness, true));
            exportCache.MaxMemberDefinableStiffnessNo = Math.Max(exportCache.MaxMemberDefinableStiffnessNo, MaxMemberDefinableStiffnessNumber);
            MemberDefinableStiffnessesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_definable_stiffness>, exportCache.list_member_definable_stiffness, false));
            SurfaceSupportsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surface_support>, exportCache.list_surface_support, true));
            exportCache.MaxSurfaceSupportNo = Math.Max(exportCache.MaxSurfaceSupportNo, MaxSurfaceSupportNumber);
            SurfaceSupportsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surface_support>, exportCache.list_surface_support, false));
            SurfaceEccentricitiesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surface_eccentricity>, exportCache.list_surface_eccentricity, true));
            exportCache.MaxSurfaceEccentricityNo = Math.Max(exportCache.MaxSurfaceEccentricityNo, MaxSurfaceEccentricityNumber);
            SurfaceEccentricitiesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surface_eccentricity>, exportCache.list_surface_eccentricity, false));
            SurfaceMeshRefinementsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surface_mesh_refinement>, exportCache.list_surface_mesh_refinement, true));
            exportCache.MaxSurfaceMeshRefinementNo = Math.Max(exportCache.MaxSurfaceMeshRefinementNo, MaxSurfaceMeshRefinementNumber);
            SurfaceMeshRefinementsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surface_mesh_refinement>, exportCache.list_surface_mesh_refinement, false));
            SolidGasesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<solid_gas>, exportCache.list_solid_gas, true));
            exportCache.MaxSolidGasNo = Math.Max(exportCache.MaxSolidGasNo, MaxSolidGasNumber);
            SolidGasesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<solid_gas>, exportCache.list_solid_gas, false));
            SurfacesContactTypesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surfaces_contact_type>, exportCache.list_surfaces_contact_type, true));
            exportCache.MaxSurfacesContactTypeNo = Math.Max(exportCache.MaxSurfacesContactTypeNo, MaxSurfacesContactTypeNumber);
            SurfacesContactTypesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surfaces_contact_type>, exportCache.list_surfaces_contact_type, false));
            NodalReleaseTypesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<nodal_release_type>, exportCache.list_nodal_release_type, true));
            exportCache.MaxNodalReleaseTypeNo = Math.Max(exportCache.MaxNodalReleaseTypeNo, MaxNodalReleaseTypeNumber);
            NodalReleaseTypesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<nodal_release_type>, exportCache.list_nodal_release_type, false));
            LineReleaseTypesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<line_release_type>, exportCache.list_line_release_type, true));
            exportCache.MaxLineReleaseTypeNo = Math.Max(exportCache.MaxLineReleaseTypeNo, MaxLineReleaseTypeNumber);
            LineReleaseTypesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<line_release_type>, exportCache.list_line_release_type, false));
            // Imperfection cases are written before member and member-set imperfections, matching
            // the per-case counting in EvaluateGetMaximumNumbers.
            ImperfectionCasesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<imperfection_case>, exportCache.list_imperfection_case, true));
            exportCache.MaxImperfectionCaseNo = Math.Max(exportCache.MaxImperfectionCaseNo, MaxImperfectionCaseNumber);
            ImperfectionCasesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<imperfection_case>, exportCache.list_imperfection_case, false));
            MemberImperfectionsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_imperfection>, exportCache.list_member_imperfection, true));
            exportCache.MaxMemberImperfectionNo = Math.Max(exportCache.MaxMemberImperfectionNo, MaxMemberImperfectionNumber);
            MemberImperfectionsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_imperfection>, exportCache.list_member_imperfection, false));
            MemberSetImperfectionsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_set_imperfection>, exportCache.list_member_set_imperfection, true));
            exportCache.MaxMemberSetImperfectionNo = Math.Max(exportCache.MaxMemberSetImperfectionNo, MaxMemberSetImperfectionNumber);
            MemberSetImperfectionsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_set_imperfection>, exportCache.list_member_set_imperfection, false));
            // Load cases, design situations, combinations and analysis settings are written before
            // any load, so the load objects follow the cases they refer to in the cache lists.
            LoadCasesWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<load_case>, exportCache.list_load_case, true));
            exportCache.MaxLoadCaseNo = Math.Max(exportCache.MaxLoadCaseNo, MaxLoadCaseNumber);
            LoadCasesWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<load_case>, exportCache.list_load_case, false));
            DesignSituationsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<design_situation>, exportCache.list_design_situation, true));
            exportCache.MaxDesignSituationNo = Math.Max(exportCache.MaxDesignSituationNo, MaxDesignSituationNumber);
            DesignSituationsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<design_situation>, exportCache.list_design_situation, false));
            LoadCombinationsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<load_combination>, exportCache.list_load_combination, true));
            exportCache.MaxLoadCombinationNo = Math.Max(exportCache.MaxLoadCombinationNo, MaxLoadCombinationNumber);
            LoadCombinationsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<load_combination>, exportCache.list_load_combination, false));
            StaticAnalysisSettingsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<static_analysis_settings>, exportCache.list_static_analysis_settings, true));
            exportCache.MaxStaticAnalysisSettingsNo = Math.Max(exportCache.MaxStaticAnalysisSettingsNo, MaxStaticAnalysisSettingsNumber);
            StaticAnalysisSettingsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<static_analysis_settings>, exportCache.list_static_analysis_settings, false));
            // From here on the web-service types have a load_case property. Their numbered goos
            // keep their numbers even below the counter, and only the unnumbered ones are placed
            // above the counter.
            NodalLoadsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<nodal_load>, exportCache.list_nodal_load, true));
            exportCache.MaxNodalLoadNo = Math.Max(exportCache.MaxNodalLoadNo, MaxNodalLoadNumber);
            NodalLoadsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<nodal_load>, exportCache.list_nodal_load, false));
            LineLoadsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<line_load>, exportCache.list_line_load, true));
            exportCache.MaxLineLoadNo = Math.Max(exportCache.MaxLineLoadNo, MaxLineLoadNumber);
            LineLoadsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<line_load>, exportCache.list_line_load, false));
            MemberLoadsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_load>, exportCache.list_member_load, true));
            exportCache.MaxMemberLoadNo = Math.Max(exportCache.MaxMemberLoadNo, MaxMemberLoadNumber);
            MemberLoadsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_load>, exportCache.list_member_load, false));
            SurfaceLoadsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surface_load>, exportCache.list_surface_load, true));
            exportCache.MaxSurfaceLoadNo = Math.Max(exportCache.MaxSurfaceLoadNo, MaxSurfaceLoadNumber);
            SurfaceLoadsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<surface_load>, exportCache.list_surface_load, false));
            SolidLoadsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<solid_load>, exportCache.list_solid_load, true));
            exportCache.MaxSolidLoadNo = Math.Max(exportCache.MaxSolidLoadNo, MaxSolidLoadNumber);
            SolidLoadsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<solid_load>, exportCache.list_solid_load, false));
            OpeningLoadsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<opening_load>, exportCache.list_opening_load, true));
            exportCache.MaxOpeningLoadNo = Math.Max(exportCache.MaxOpeningLoadNo, MaxOpeningLoadNumber);
            OpeningLoadsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<opening_load>, exportCache.list_opening_load, false));
            MemberSetLoadsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_set_load>, exportCache.list_member_set_load, true));
            exportCache.MaxMemberSetLoadNo = Math.Max(exportCache.MaxMemberSetLoadNo, MaxMemberSetLoadNumber);
            MemberSetLoadsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<member_set_load>, exportCache.list_member_set_load, false));
            FreePolygonLoadsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<free_polygon_load>, exportCache.list_free_polygon_load, true));
            exportCache.MaxFreePolygonLoadNo = Math.Max(exportCache.MaxFreePolygonLoadNo, MaxFreePolygonLoadNumber);
            FreePolygonLoadsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<free_polygon_load>, exportCache.list_free_polygon_load, false));
            ImposedNodalDeformationsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<imposed_nodal_deformation>, exportCache.list_imposed_nodal_deformation, true));
            exportCache.MaxImposedNodalDeformationNo = Math.Max(exportCache.MaxImposedNodalDeformationNo, MaxImposedNodalDeformationNumber);
            ImposedNodalDeformationsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<imposed_nodal_deformation>, exportCache.list_imposed_nodal_deformation, false));
            ImposedLineDeformationsWithIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<imposed_line_deformation>, exportCache.list_imposed_line_deformation, true));
            exportCache.MaxImposedLineDeformationNo = Math.Max(exportCache.MaxImposedLineDeformationNo, MaxImposedLineDeformationNumber);
            // Imposed line deformations are the last kind written. Kinds collected in
            // NotCategorizedGoos are never written.
            ImposedLineDeformationsWithoutIds.ForEach(o => ProcessCommonObject(o, RfemWsCache.Mapper.Map<imposed_line_deformation>, exportCache.list_imposed_line_deformation, false));
        }
    }
}
