/*
 * Provides a Grasshopper switcher component that starts a calculation of a model in RFEM, with a
 * Run input, an optional model name and outputs for log and success flag. It registers one
 * RfemWS_Calculate_SubComponent, whose unit adds the further inputs, and solves only when Run is
 * true. The work is handed to that sub-component, and a non-empty message it returns becomes a
 * runtime message here.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent.GH_MainComponents {

    public class RfemWS_Calculate_Component: GH_SwitcherComponent {
        private readonly List<SubComponent> SubComponents = new List<SubComponent>();

        public override string UnitMenuName => "Type of Component";
        /// <summary>
        /// Indexes SubComponents[0], so RegisterEvaluationUnits must have run first.
        /// </summary>
        protected override string DefaultEvaluationUnit => SubComponents[0].name();

        public RfemWS_Calculate_Component()
          : base("RFEM 6 Calculate Component", "RFEM6 Calculate", "Calculate inputed model in RFEM", "Zennefen", "RFEM 6 main") {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) {
            pManager.AddBooleanParameter("Run", "Run", "Use \"Button\" or \"Boolean Toggle\" to start the Export", GH_ParamAccess.item);
            int indexStringParameter = pManager.AddTextParameter("Model Name", "Name of model", "Enter name of model where you want to make export, if empty actual model is used", GH_ParamAccess.item);
            // Optional, so the component still solves with Model Name unconnected.
            pManager[indexStringParameter].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager) {
            pManager.AddTextParameter("Log", "Log", "export log", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Successful Calculation", "Successful Calculation", "Information if calculation was sucessful", GH_ParamAccess.item);
        }

        protected override void OnComponentLoaded() {
            base.OnComponentLoaded();

            foreach(var c in SubComponents)
                c.OnComponentLoaded();
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager) {
            SubComponents.Add(new RfemWS_Calculate_SubComponent());

            foreach(var c in SubComponents)
                c.registerEvaluationUnits(unitManager);

        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
            bool run = false;
            // A missing or false Run aborts the solution, leaving all outputs unset.
            if(!DA.GetData("Run", ref run) || !run) {
                DA.AbortComponentSolution();
                return;
            }

            // The first sub-component is used whatever unit is selected; the as cast gives null if
            // it has another type.
            var subComponent = SubComponents[0] as RfemWS_Calculate_SubComponent;
            // Resets the message state kept from the previous solve before the sub-component runs.
            subComponent.ComponentMessage = String.Empty;
            subComponent.MessageLevel = GH_RuntimeMessageLevel.Blank;

            subComponent.SolveInstance(DA, out var message, out var messageLevel);

            // Only a non-empty message is reported.
            if(message != String.Empty) {
                AddRuntimeMessage(messageLevel, message);
            }
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override System.Drawing.Bitmap Icon => Properties.Resources.calculate_all;

        public override Guid ComponentGuid => new Guid("2d9f3562-7dde-44b5-8bec-4ae3e8e20b4f");
    }
}
