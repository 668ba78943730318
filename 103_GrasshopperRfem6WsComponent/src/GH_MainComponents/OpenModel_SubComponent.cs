/*
 * Declares the extra inputs of the open-model unit and holds the model and application web service
 * clients with a default local endpoint. Both inputs, Read log and Ws Address, are optional and
 * sit in a collapsed "Additional" menu. Messages are stored in public properties instead of being
 * shown, and the owning component clears them before each solve.
 */
using System;
using System.ServiceModel;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using Rhino;

namespace GrasshopperRfem6WsComponent.GH_MainComponents {
    public class OpenModel_SubComponent: SubComponent {
        private RfemModelClient RfemModel;
        private Zennefen.WS.Rfem6.Application.RfemApplicationClient RfemApplication;

        private bool readLog;

        private EndpointAddress Address { get; set; } = new EndpointAddress("http://localhost:8081");
        public string ComponentMessage { get; set; } = String.Empty;
        public GH_RuntimeMessageLevel MessageLevel { get; set; }

        public override string name() => "Closes selected model";

        public override string display_name() => "Closes selected model";

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager) {
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Closes selected model in application", null);

            unitManager.RegisterUnit(unit);
            SetInput(unit);
        }

        public override void OnComponentLoaded() {
        }

        protected void SetInput(EvaluationUnit unit) {
            unit.RegisterInputParam(new Param_Boolean(), "Read log", "Read log", "if read transfer log", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Ws Address", "Ws Address", "Enter the WebService address otherwise default is used", GH_ParamAccess.item);

            unit.Inputs[0].EnumInput = null;

            // Making every input optional lets the component solve with none of them connected.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            GH_ExtendableMenu extendableMenuAdditional = new GH_ExtendableMenu(0, "Additional") { Name = "Additional" };
            // Starts folded so the optional inputs stay hidden until the menu is expanded.
            extendableMenuAdditional.Collapse();

            // Every registered input is placed in this one menu.
            unit.Inputs.ToList().ForEach(i => extendableMenuAdditional.RegisterInputPlug(i));

            unit.AddMenu(extendableMenuAdditional);
        }

        /// <summary>
        /// Takes the place of the usual component method by recording the text and level; each call
        /// overwrites the previous one, so only the last message remains.
        /// </summary>
        private void AddRuntimeMessage(GH_RuntimeMessageLevel level, string message) {
            ComponentMessage = message;
            MessageLevel = level;
        }
    }
}
