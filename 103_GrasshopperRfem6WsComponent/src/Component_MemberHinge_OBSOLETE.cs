/*
 * Grasshopper component for member hinges that switches between an Assemble and an Extract
 * sub-component. RegisterEvaluationUnits fills the SubComponents list and lets each entry register
 * its evaluation unit. OnComponentLoaded passes the load event to each entry. SolveInstance hands
 * the data access to the entry whose name matches the chosen unit. The list is the only state, and
 * it must be filled before DefaultEvaluationUnit or SolveInstance read it.
 */
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;

namespace GrasshopperRfem6WsComponent
{
    public class Component_MemberHinge_OBSOLETE : Parametric_FEM_Toolbox.UIWidgets.GH_SwitcherComponent
    {
        public override string UnitMenuName
        {
            get { return "Type of Component"; }
        }

        /// <summary>
        /// Reads the first list entry, so it works only after RegisterEvaluationUnits has run; on
        /// an empty list the indexer throws.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

        // Sub-Component List
        List<SubComponent> SubComponents = new List<SubComponent>();

        public Component_MemberHinge_OBSOLETE() : base(
                "Member Hinge",
                "Member Hinge",
                "Member Hinge",
                "Zennefen",
                "Old")
        {
        }

        /// <summary>
        /// Empty because the plugs come from the evaluation units that the sub-components register.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();

            foreach (SubComponent sub in SubComponents)
            {
                // Let every sub-Component to override OnComponentLoaded method
                sub.OnComponentLoaded();
            }
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // Called when Grasshopper Component window is loaded.
            // Register Evaluation units Sub-Components (drop-down list in component menu)
            SubComponents.Add(new OldSubComponent_MemberHinge_Assemble());
            // Assemble is added first, so its name becomes the default unit.
            SubComponents.Add(new OldSubComponent_MemberHinge_Extract());

            foreach (SubComponent sub in SubComponents)
            {
                // Let every sub-Component add their evaluation units to viewport
                sub.registerEvaluationUnits(unitManager);
            }

        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            if (unit != null)
            {
                foreach (SubComponent sub in SubComponents)
                {
                    // Name of the evaluation unit
                    if (unit.Name.Equals(sub.name()))
                    {
                        // Handle all (input,output) in your sub-Component (Method SolveInstance)
                        sub.SolveInstance(DA, out string error, out GH_RuntimeMessageLevel level);
                        // A non-empty error becomes a runtime message at the level the
                        // sub-component returned, with the fixed suffix appended.
                        if (error != "")
                            AddRuntimeMessage(level, error + "It may cause errors.");
                        return;
                    }
                }

                // Reached only when no sub-component name equals the unit name; a null unit skips
                // dispatch entirely and sets no outputs.
                throw new Exception("Invalid sub - component");
            }


        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override System.Drawing.Bitmap Icon => Properties.Resources.general_member_hinge;


        public override Guid ComponentGuid => new Guid("8d1d4481-8795-40fd-ab59-efe319f3b31c");
    }
}
