/*
 * Hosts a single old sub-component inside a switcher component that has no main inputs or outputs
 * of its own. RegisterEvaluationUnits fills the sub-component list and lets each entry register
 * its units. Load events are forwarded to every listed sub-component, and each solve is handed to
 * the one whose name equals the active unit's name.
 */
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GrasshopperRfem6WsComponent.GH_MainComponents
{

    public class GooCache_Component_OBSOLETE : GH_SwitcherComponent
    {
        public override string UnitMenuName { get { return "Type of Component"; } }

        List<SubComponent> SubComponents = new List<SubComponent>();

        protected override string DefaultEvaluationUnit
        {
            get
            {
                // Reads the first registered sub-component, so it throws
                // ArgumentOutOfRangeException if used before RegisterEvaluationUnits has added
                // one.
                return SubComponents[0].name();
            }
        }

        public GooCache_Component_OBSOLETE() : base("RFEM Data component", "RFEM Data", "RFEM Data", "Zennefen", "Old") { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            foreach (var subComponent in this.SubComponents)
            {
                subComponent.OnComponentLoaded();
            }
        }

        override protected void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {
            this.SubComponents.Add(new OldSubComponent_GooCache());
            foreach (var subComponent in SubComponents)
            {
                subComponent.registerEvaluationUnits(unitManager);
            }
        }
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // With no active unit the solve does nothing.
            if (unit == null) { return; }

            foreach (var subComponent in SubComponents)
            {
                if (unit.Name.Equals(subComponent.name()))
                {
                    subComponent.SolveInstance(DA, out var runtimeWarring, out GH_RuntimeMessageLevel warlev);
                    if (runtimeWarring != "")
                    {
                        // A non-empty warning is reported at the level the sub-component chose,
                        // with a fixed suffix appended to its text.
                        AddRuntimeMessage(warlev, runtimeWarring + "It may cause errors.");
                    }
                    return;
                }
            }
            // Reached only when no sub-component's name matches the unit's name.
            throw new Exception("Invalid sub - component");
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;
        protected override Bitmap Icon => Properties.Resources.model_RFEM_goo_cache;
        /// <summary>
        /// Equals UpgradeFrom in Component_GooCache_Upgrader, which ties this type to its
        /// replacement.
        /// </summary>
        public override Guid ComponentGuid => new Guid("bde2fd24-9b03-4293-b748-483d212dcea1");
    }
}
