/*
 * Builds the Grasshopper components for RFEM model data and load objects, each of which switches
 * between its sub-components (assemble and/or extract) as evaluation units.
 * Component_AssembleExtract gathers the list from CreateSubComponents while the base constructor
 * registers units, then lets every sub-component register its own units and react to loading. When
 * Grasshopper solves, the active unit's name picks the sub-component that runs, and any warning it
 * returns becomes a runtime message on the component. Each concrete class supplies only a name, a
 * panel, its sub-component list, an icon and a fixed GUID.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// An RFEM object component with an Assemble and/or an Extract unit, like Component_Thickness:
    /// the first registered sub-component is the default unit, and the sub-component whose name is
    /// the active unit's name runs.
    /// </summary>
    public abstract class Component_AssembleExtract : GH_SwitcherComponent
    {
        /// <summary>
        /// Filled once in RegisterEvaluationUnits and read by name in SolveInstance. The field
        /// initializer runs before the base constructor, so the list already exists when that
        /// constructor calls RegisterEvaluationUnits.
        /// </summary>
        private readonly List<SubComponent> SubComponents = new List<SubComponent>();

        /// <summary>
        /// Title of the right-click menu that lists the units, replacing the switcher's default
        /// title.
        /// </summary>
        public override string UnitMenuName => "Type of Component";

        /// <summary>
        /// The first sub-component's name is the unit the component starts with, so list order in
        /// CreateSubComponents decides the default. The base only asks for it when at least one
        /// unit is registered. If no unit has this name, SwitchUnit returns without activating
        /// anything.
        /// </summary>
        protected override string DefaultEvaluationUnit => SubComponents[0].name();

        /// <summary>
        /// Name, nickname and description all receive the same text, and the category is fixed, so
        /// the panel comes only from subCategory.
        /// </summary>
        protected Component_AssembleExtract(string name, string subCategory)
            : base(name, name, name, "Zennefen", subCategory)
        {
        }

        /// <summary>The sub-components of this component, in registration order.</summary>
        protected abstract IEnumerable<SubComponent> CreateSubComponents();

        /// <summary>
        /// No own inputs: every input comes from the active unit, which the switcher appends after
        /// these (empty) parameters.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
        }

        /// <summary>
        /// No own outputs either; the active unit supplies them all.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
        }

        protected override void OnComponentLoaded()
        {
            // The base constructor calls this hook after RegisterEvaluationUnits, so SubComponents
            // is already filled when the loop runs.
            base.OnComponentLoaded();
            foreach (SubComponent c in SubComponents)
            {
                c.OnComponentLoaded();
            }
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // The base constructor calls this exactly once. That single call fills the list that
            // SolveInstance later searches.
            SubComponents.AddRange(CreateSubComponents());

            foreach (SubComponent c in SubComponents)
            {
                // Each sub-component adds its own units; a unit name used twice makes
                // EvaluationUnitManager.RegisterUnit throw.
                c.registerEvaluationUnits(unitManager);
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // unit is null only if no unit was ever activated, for example when no sub-component
            // registered one. Then nothing runs and the outputs stay empty.
            if (unit != null)
            {
                foreach (SubComponent c in SubComponents)
                {
                    // The match is an exact, case-sensitive comparison of the unit's Name with the
                    // sub-component's name(), so both must be spelled alike.
                    if (unit.Name.Equals(c.name()))
                    {
                        string warning;
                        GH_RuntimeMessageLevel warningLevel;

                        // The switcher's SolveInstance has set EvaluationUnit.Solving to this
                        // unit, and the sub-component uses it to find its own plugs.
                        c.SolveInstance(DA, out warning, out warningLevel);

                        // An empty warning means success. Any other text is shown at the returned
                        // level with a suffix appended, for example "Input is not X. " becomes
                        // "Input is not X. It may cause errors."
                        if (warning != "")
                        {
                            this.AddRuntimeMessage(warningLevel, warning + "It may cause errors.");
                        }

                        // Only the first matching sub-component runs.
                        return;
                    }
                }
                // Reached only when a unit is active but its name matches no sub-component name.
                throw new Exception("Invalid sub - component");
            }
        }

        /// <summary>
        /// Places every derived component in the third exposure group of its panel.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.tertiary;
    }

    /// <summary>
    /// Node component in the model data panel. The Assemble sub-component is listed first and so
    /// gives the default unit, followed by Extract.
    /// </summary>
    public class Component_Node : Component_AssembleExtract
    {
        public Component_Node() : base("Node", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_Node_Assemble(), new SubComponent_Node_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_node;

        /// <summary>
        /// Grasshopper identifies the component in saved documents by this GUID, so changing it
        /// breaks existing definitions that use it.
        /// </summary>
        public override Guid ComponentGuid => new Guid("958c7ea1-b5a9-4627-aeb5-ad5d05d5acef");
    }

    /// <summary>
    /// Line component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_Line : Component_AssembleExtract
    {
        public Component_Line() : base("Line", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_Line_Assemble(), new SubComponent_Line_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_line;

        public override Guid ComponentGuid => new Guid("616db14e-3e84-4886-b373-9d9f1ed16dea");
    }

    /// <summary>
    /// Member component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_Member : Component_AssembleExtract
    {
        public Component_Member() : base("Member", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_Member_Assemble(), new SubComponent_Member_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_member;

        public override Guid ComponentGuid => new Guid("695c322f-2b34-4f94-95a2-0ce03c37495e");
    }

    /// <summary>
    /// Member hinge component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_MemberHinge : Component_AssembleExtract
    {
        public Component_MemberHinge() : base("Member Hinge", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_MemberHinge_Assemble(), new SubComponent_MemberHinge_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_member_hinge;

        public override Guid ComponentGuid => new Guid("8d1d4481-8795-40fd-ab59-3420ce72835c");
    }

    /// <summary>
    /// Material component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_Material : Component_AssembleExtract
    {
        public Component_Material() : base("Material", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_Material_Assemble(), new SubComponent_Material_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_material;

        public override Guid ComponentGuid => new Guid("53854001-8b05-4f77-94ca-a504e7afb3dc");
    }

    /// <summary>
    /// Material temperature component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_MaterialTemperature : Component_AssembleExtract
    {
        public Component_MaterialTemperature() : base("Material Temperature", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_MaterialTemperature_Assemble(), new SubComponent_MaterialTemperature_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_material_temperature;

        public override Guid ComponentGuid => new Guid("cf79fb19-b9b3-45c8-a48f-4b10825c2a57");
    }

    /// <summary>
    /// Surface component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_Surface : Component_AssembleExtract
    {
        public Component_Surface() : base("Surface", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_Surface_Assemble(), new SubComponent_Surface_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_surface;

        public override Guid ComponentGuid => new Guid("4493911e-30aa-4842-bc28-d235e86e59c9");
    }

    /// <summary>
    /// Opening component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_Opening : Component_AssembleExtract
    {
        public Component_Opening() : base("Opening", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_Opening_Assemble(), new SubComponent_Opening_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_opening;

        public override Guid ComponentGuid => new Guid("c3473235-b2b5-4a12-a7c4-50c6f2d6faea");
    }

    /// <summary>
    /// Member set component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_MemberSet : Component_AssembleExtract
    {
        public Component_MemberSet() : base("Member Set", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_MemberSet_Assemble(), new SubComponent_MemberSet_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_member_set;

        public override Guid ComponentGuid => new Guid("7d2cd0f3-a1c1-4a0c-9351-209b78bd7281");
    }

    /// <summary>
    /// Nodal support component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_NodalSupport : Component_AssembleExtract
    {
        public Component_NodalSupport() : base("Nodal Support", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_NodalSupport_Assemble(), new SubComponent_NodalSupport_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_nodal_support;

        public override Guid ComponentGuid => new Guid("3e9a5ea1-d13b-403f-adb2-584895e527a3");
    }

    /// <summary>
    /// Line support component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_LineSupport : Component_AssembleExtract
    {
        public Component_LineSupport() : base("Line Support", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_LineSupport_Assemble(), new SubComponent_LineSupport_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_line_support;

        public override Guid ComponentGuid => new Guid("9aa4e176-0811-4e13-bab4-dc98904ac28e");
    }

    /// <summary>
    /// Line hinge component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_LineHinge : Component_AssembleExtract
    {
        public Component_LineHinge() : base("Line Hinge", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_LineHinge_Assemble(), new SubComponent_LineHinge_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_line_hinge;

        public override Guid ComponentGuid => new Guid("9a53c722-3834-4a94-97f2-857cdfa44f30");
    }

    /// <summary>
    /// Nodal release component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_NodalRelease : Component_AssembleExtract
    {
        public Component_NodalRelease() : base("Nodal Release", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_NodalRelease_Assemble(), new SubComponent_NodalRelease_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_nodal_release;

        public override Guid ComponentGuid => new Guid("acf1b9bf-c15f-4249-b29d-4d82d6631623");
    }

    /// <summary>
    /// Nodal release type component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_NodalReleaseType : Component_AssembleExtract
    {
        public Component_NodalReleaseType() : base("Nodal Release Type", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_NodalReleaseType_Assemble(), new SubComponent_NodalReleaseType_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_nodal_release_type;

        public override Guid ComponentGuid => new Guid("fdb8e9a1-76c0-4756-8404-e4bb48f91b95");
    }

    /// <summary>
    /// Line release component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_LineRelease : Component_AssembleExtract
    {
        public Component_LineRelease() : base("Line Release", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_LineRelease_Assemble(), new SubComponent_LineRelease_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_line_release;

        public override Guid ComponentGuid => new Guid("eb4c6ad8-68f8-439d-8126-1b2453065299");
    }

    /// <summary>
    /// Line release type component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_LineReleaseType : Component_AssembleExtract
    {
        public Component_LineReleaseType() : base("Line Release Type", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_LineReleaseType_Assemble(), new SubComponent_LineReleaseType_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_line_release_type;

        public override Guid ComponentGuid => new Guid("24a98d0e-0f61-4a6f-b434-373779fe6605");
    }

    /// <summary>
    /// Nodal mesh refinement component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_NodalMeshRefinement : Component_AssembleExtract
    {
        public Component_NodalMeshRefinement() : base("Nodal Mesh Refinement", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_NodalMeshRefinement_Assemble(), new SubComponent_NodalMeshRefinement_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_nodal_mesh_refinement;

        public override Guid ComponentGuid => new Guid("750c176f-1f21-4712-ba86-ba3608409f87");
    }

    /// <summary>
    /// Line mesh refinement component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_LineMeshRefinement : Component_AssembleExtract
    {
        public Component_LineMeshRefinement() : base("Line Mesh Refinement", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_LineMeshRefinement_Assemble(), new SubComponent_LineMeshRefinement_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_line_mesh_refinement;

        public override Guid ComponentGuid => new Guid("84d0afd2-6dd0-47ab-b935-4b8221a8e0ff");
    }

    /// <summary>
    /// Member eccentricity component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_MemberEccentricity : Component_AssembleExtract
    {
        public Component_MemberEccentricity() : base("Member Eccentricity", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_MemberEccentricity_Assemble(), new SubComponent_MemberEccentricity_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_member_eccentricity;

        public override Guid ComponentGuid => new Guid("f47443d2-02a1-4eff-bf7b-a4ec0f94d460");
    }

    /// <summary>
    /// Member definable stiffness component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_MemberDefinableStiffness : Component_AssembleExtract
    {
        public Component_MemberDefinableStiffness() : base("Member Definable Stiffness", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_MemberDefinableStiffness_Assemble(), new SubComponent_MemberDefinableStiffness_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_member_definable_stiffness;

        public override Guid ComponentGuid => new Guid("97effb9f-886c-4042-bd5f-9d328f85ebe7");
    }

    /// <summary>
    /// Surface eccentricity component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_SurfaceEccentricity : Component_AssembleExtract
    {
        public Component_SurfaceEccentricity() : base("Surface Eccentricity", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_SurfaceEccentricity_Assemble(), new SubComponent_SurfaceEccentricity_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_surface_eccentricity;

        public override Guid ComponentGuid => new Guid("3e6654e7-dc5b-4b03-b5f6-30a2b938b260");
    }

    /// <summary>
    /// Rigid link component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_RigidLink : Component_AssembleExtract
    {
        public Component_RigidLink() : base("Rigid Link", "Model data RFEM 6") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_RigidLink_Assemble(), new SubComponent_RigidLink_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_rigid_link;

        public override Guid ComponentGuid => new Guid("ed38a2eb-a687-4a17-b555-08cf77e5c65e");
    }

    /// <summary>
    /// Load case component in the "Loads" panel; Assemble first (default), then Extract.
    /// </summary>
    public class Component_LoadCase : Component_AssembleExtract
    {
        public Component_LoadCase() : base("Load Case", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_LoadCase_Assemble(), new SubComponent_LoadCase_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_load_case;

        public override Guid ComponentGuid => new Guid("78b2d5f8-ee26-4b5b-9b52-bd964a2ebe54");
    }

    /// <summary>
    /// Load combination component in the "Loads" panel; Assemble first (default), then Extract.
    /// </summary>
    public class Component_LoadCombination : Component_AssembleExtract
    {
        public Component_LoadCombination() : base("Load Combination", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_LoadCombination_Assemble(), new SubComponent_LoadCombination_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_load_combination;

        public override Guid ComponentGuid => new Guid("c1b0986a-848e-4336-a714-0dac8faf904f");
    }

    /// <summary>
    /// Load combination items component in the "Loads" panel; Assemble first (default), then
    /// Extract.
    /// </summary>
    public class Component_LoadCombinationItems : Component_AssembleExtract
    {
        public Component_LoadCombinationItems() : base("Load Combination Items", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_LoadCombinationItems_Assemble(), new SubComponent_LoadCombinationItems_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_load_combination_items;

        public override Guid ComponentGuid => new Guid("828c4d1f-0935-4b54-a792-05d64f84d867");
    }

    /// <summary>
    /// Design situation component in the "Loads" panel; Assemble first (default), then Extract.
    /// </summary>
    public class Component_DesignSituation : Component_AssembleExtract
    {
        public Component_DesignSituation() : base("Design Situation", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_DesignSituation_Assemble(), new SubComponent_DesignSituation_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_design_situation;

        public override Guid ComponentGuid => new Guid("6e460ce2-3fdf-4b0a-b846-73b0954b6f05");
    }

    /// <summary>
    /// Static analysis settings component in the "Loads" panel.
    /// </summary>
    public class Component_StaticAnalysisSettings : Component_AssembleExtract
    {
        public Component_StaticAnalysisSettings() : base("Static Analysis Settings", "Loads") { }

        /// <summary>
        /// Only an Extract sub-component, so the unit menu has one entry and Extract is both the
        /// default and the only mode.
        /// </summary>
        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_StaticAnalysisSettings_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_static_analysis_settings;

        public override Guid ComponentGuid => new Guid("4bf761e1-c4d6-4b96-b113-1ba1baafd008");
    }

    /// <summary>
    /// Nodal load component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_NodalLoad : Component_AssembleExtract
    {
        public Component_NodalLoad() : base("Nodal Load", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_NodalLoad_Assemble(), new SubComponent_NodalLoad_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_nodal_load;

        public override Guid ComponentGuid => new Guid("d5ce1a36-1fcc-42b7-ba3e-b9e43d5d007e");
    }

    /// <summary>
    /// Line load component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_LineLoad : Component_AssembleExtract
    {
        public Component_LineLoad() : base("Line Load", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_LineLoad_Assemble(), new SubComponent_LineLoad_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_line_load;

        public override Guid ComponentGuid => new Guid("2746e63c-2e90-4533-bd4b-087f3a647d80");
    }

    /// <summary>
    /// Member load component in the "Loads" panel.
    /// </summary>
    public class Component_MemberLoad : Component_AssembleExtract
    {
        public Component_MemberLoad() : base("Member Load", "Loads") { }

        /// <summary>
        /// Only an Assemble sub-component, so the component can build member loads but offers no
        /// Extract mode.
        /// </summary>
        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_MemberLoad_Assemble() };

        protected override Bitmap Icon => Properties.Resources.general_member_load;

        public override Guid ComponentGuid => new Guid("29bcc1c8-694b-45f9-9921-683b3261a6a9");
    }

    /// <summary>
    /// Member set load component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_MemberSetLoad : Component_AssembleExtract
    {
        public Component_MemberSetLoad() : base("Member Set Load", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_MemberSetLoad_Assemble(), new SubComponent_MemberSetLoad_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_member_set_load;

        public override Guid ComponentGuid => new Guid("2bbac664-9830-4833-a912-309dd7c2f259");
    }

    /// <summary>
    /// Opening load component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_OpeningLoad : Component_AssembleExtract
    {
        public Component_OpeningLoad() : base("Opening Load", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_OpeningLoad_Assemble(), new SubComponent_OpeningLoad_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_opening_load;

        public override Guid ComponentGuid => new Guid("3056c776-c397-46b2-a486-42c82391c2b7");
    }

    /// <summary>
    /// Free polygon load location component; its display name differs from the class name, having a
    /// single "Load".
    /// </summary>
    public class Component_FreePolygonLoadLoadLocation : Component_AssembleExtract
    {
        public Component_FreePolygonLoadLoadLocation() : base("Free Polygon Load Location", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_FreePolygonLoadLoadLocation_Assemble(), new SubComponent_FreePolygonLoadLoadLocation_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_free_polygon_load_load_location;

        public override Guid ComponentGuid => new Guid("bea37fe6-53bb-4ef2-af7a-44f0de69deee");
    }

    /// <summary>
    /// Imposed nodal deformation component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_ImposedNodalDeformation : Component_AssembleExtract
    {
        public Component_ImposedNodalDeformation() : base("Imposed Nodal Deformation", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_ImposedNodalDeformation_Assemble(), new SubComponent_ImposedNodalDeformation_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_imposed_nodal_deformation;

        public override Guid ComponentGuid => new Guid("37964c48-c5a9-4a33-8b22-a7db4ead3e73");
    }

    /// <summary>
    /// Imposed line deformation component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_ImposedLineDeformation : Component_AssembleExtract
    {
        public Component_ImposedLineDeformation() : base("Imposed Line Deformation", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_ImposedLineDeformation_Assemble(), new SubComponent_ImposedLineDeformation_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_imposed_line_deformation;

        public override Guid ComponentGuid => new Guid("9267f718-ea3a-4513-8cae-a674d8cdf5d8");
    }

    /// <summary>
    /// Imperfection case component in the "Loads" panel.
    /// </summary>
    public class Component_ImperfectionCase : Component_AssembleExtract
    {
        public Component_ImperfectionCase() : base("Imperfection Case", "Loads") { }

        /// <summary>
        /// Only an Extract sub-component, which is therefore the default and sole unit.
        /// </summary>
        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_ImperfectionCase_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_imperfection_case;

        public override Guid ComponentGuid => new Guid("4930b937-719b-4804-a674-044ee8b76d02");
    }

    /// <summary>
    /// Member imperfection component: Assemble first (default), then Extract.
    /// </summary>
    public class Component_MemberImperfection : Component_AssembleExtract
    {
        public Component_MemberImperfection() : base("Member Imperfection", "Loads") { }

        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_MemberImperfection_Assemble(), new SubComponent_MemberImperfection_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_member_imperfection;

        public override Guid ComponentGuid => new Guid("e91733b7-fcac-43f2-b334-f3a54655bb6c");
    }

    /// <summary>
    /// Member set imperfection component in the "Loads" panel.
    /// </summary>
    public class Component_MemberSetImperfection : Component_AssembleExtract
    {
        public Component_MemberSetImperfection() : base("Member Set Imperfection", "Loads") { }

        /// <summary>
        /// Only an Extract sub-component, which is therefore the default and sole unit.
        /// </summary>
        protected override IEnumerable<SubComponent> CreateSubComponents() => new SubComponent[] { new SubComponent_MemberSetImperfection_Extract() };

        protected override Bitmap Icon => Properties.Resources.general_member_set_imperfection;

        public override Guid ComponentGuid => new Guid("08125a97-b31b-487a-a6d5-a05551b9845e");
    }
}
