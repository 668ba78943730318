/*
 * Provides a Grasshopper switcher component that opens a model from a file path, with fixed Run
 * and Path inputs and outputs for model name, log and success flag. It registers one
 * OpenModel_SubComponent, whose unit adds the optional extra inputs, and solves only when Run is
 * true. The work is handed to that sub-component, and any non-empty message it returns is shown as
 * a runtime message on this component.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent.GH_MainComponents {

    public class OpenModel_Component: GH_SwitcherComponent {
        private readonly List<SubComponent> SubComponents = new List<SubComponent>();

        public OpenModel_Component()
          : base("Open model from path", "Open Model", "Component opens model from defined path in application", "Zennefen", "RFEM 6 main") {
        }

        public override string UnitMenuName => "Type of Component";

        /// <summary>
        /// Relies on RegisterEvaluationUnits having filled SubComponents before the default unit is
        /// requested.
        /// </summary>
        protected override string DefaultEvaluationUnit => SubComponents[0].name();

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) {
            pManager.AddBooleanParameter("Run", "Run", "Use \"Button\" or \"Boolean Toggle\" to start the Export", GH_ParamAccess.item);
            pManager.AddTextParameter("Path to Model", "Path to Model", "Complete path to model which should be open in application", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager) {
            pManager.AddTextParameter("Model Name", "Model Name", "Name of opened model", GH_ParamAccess.item);
            pManager.AddTextParameter("Log", "Log", "opening log", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Successfully Opened Model", "Successfully Opened Model", "Information if model was successful opened", GH_ParamAccess.item);
        }

        protected override void OnComponentLoaded() {
            base.OnComponentLoaded();

            foreach(var c in SubComponents)
                c.OnComponentLoaded();
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager) {
            SubComponents.Add(new OpenModel_SubComponent());

            foreach(var c in SubComponents)
                c.registerEvaluationUnits(unitManager);

        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
            bool run = false;
            // A missing or false Run aborts this component's solution, so outputs stay unset until
            // the button or toggle is true.
            if(!DA.GetData("Run", ref run) || !run) {
                DA.AbortComponentSolution();
                return;
            }

            // The first sub-component is used whatever unit is selected; the as cast gives null if
            // it is not an OpenModel_SubComponent.
            var subComponent = SubComponents[0] as OpenModel_SubComponent;
            // Clears the message and level stored by the previous solve, since the sub-component
            // records messages in these properties.
            subComponent.ComponentMessage = String.Empty;
            subComponent.MessageLevel = GH_RuntimeMessageLevel.Blank;

            subComponent.SolveInstance(DA, out var message, out var messageLevel);

            // An empty message means nothing to report, so no runtime message is added.
            if(message != String.Empty) {
                AddRuntimeMessage(messageLevel, message);
            }
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override System.Drawing.Bitmap Icon => Properties.Resources.open;

        public override Guid ComponentGuid => new Guid("6FEE5E3F-AEC7-47A5-BAE9-4FE80731A458");
    }
}
