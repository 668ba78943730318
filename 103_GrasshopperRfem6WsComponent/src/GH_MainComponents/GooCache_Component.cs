/*
 * Presents a Grasshopper switcher component with a single "Extract" mode that unpacks an RFEM Data
 * package into one output per object type. RegisterEvaluationUnits creates the sub-component and
 * lets it declare its unit's inputs and outputs, while the component's own parameter lists stay
 * empty. SolveInstance picks the sub-component whose name matches the selected unit and turns any
 * message it returns into a runtime message.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent.GH_MainComponents {
    public class GooCache_Component: GH_SwitcherComponent {
        private readonly List<SubComponent> SubComponents = new List<SubComponent>();

        public override string UnitMenuName => "Type of Component";
        /// <summary>
        /// Reads SubComponents[0], so it relies on RegisterEvaluationUnits having added the
        /// sub-component first.
        /// </summary>
        protected override string DefaultEvaluationUnit => SubComponents[0].name();

        public GooCache_Component()
          : base("RFEM Data component", "RFEM Data", "RFEM Data", "Zennefen", "RFEM 6 main") {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) {
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager) {
        }


        protected override void OnComponentLoaded() {
            base.OnComponentLoaded();

            foreach(var c in SubComponents)
                c.OnComponentLoaded();
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager) {
            SubComponents.Add(new GooCache_SubComponent());


            foreach(var c in SubComponents)
                c.registerEvaluationUnits(unitManager);

        }
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
            if(unit is null)
                return;

            foreach(var c in SubComponents) {
                // Units are matched by the sub-component's name() string, which is "Extract" here.
                if(unit.Name.Equals(c.name())) {
                    c.SolveInstance(DA, out var message, out var level);

                    if(message != "") {
                        // The suffix is appended directly, so the sub-component's "Input is not
                        // RFEM Data. " becomes "Input is not RFEM Data. It may cause errors." at
                        // Warning level.
                        AddRuntimeMessage(level, message + "It may cause errors.");
                    }

                    return;
                }
            }

            // Reached only when no sub-component's name equals the selected unit's name.
            throw new Exception("Invalid sub - component");

            }
         

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override System.Drawing.Bitmap Icon => Properties.Resources.model_RFEM_goo_cache;

        public override Guid ComponentGuid => new Guid("bde2fd24-9b03-4293-b748-1d49bcaec6e2");
    }
}
