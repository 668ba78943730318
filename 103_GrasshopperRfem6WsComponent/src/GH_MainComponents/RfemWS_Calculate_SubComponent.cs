/*
 * Declares the inputs of the "CalculateAll" unit and holds the RFEM model and application web
 * service clients with a default local endpoint. Its four inputs are a list of load cases or
 * combinations, a Read log flag, a web service address and a timeout in minutes, all optional and
 * placed in one collapsed "Additional" menu. Messages are recorded in public properties that the
 * owning component resets before each solve.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using Rhino.Geometry;

namespace GrasshopperRfem6WsComponent.GH_MainComponents {
    public class RfemWS_Calculate_SubComponent: SubComponent {
        private RfemModelClient RfemModel;
        private RfemApplicationClient RfemApplication;

        private bool readLog;


        private EndpointAddress Address { get; set; } = new EndpointAddress("http://localhost:8081");
        public string ComponentMessage { get; set; } = String.Empty;
        public GH_RuntimeMessageLevel MessageLevel { get; set; }

        public override string name() => "CalculateAll";

        public override string display_name() => "CalculateAll";

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager) {
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), "Calculate All", null);

            unitManager.RegisterUnit(unit);
            SetInput(unit);
        }

        public override void OnComponentLoaded() {
        }

        protected void SetInput(EvaluationUnit unit) {
            // Registered first, so it is Inputs[0] and the EnumInput reset below applies to it.
            unit.RegisterInputParam(new Param_GenericObject(), "Cases to calculate", "Cases to calculate", "Load cases / load combinations", GH_ParamAccess.list);

            unit.RegisterInputParam(new Param_Boolean(), "Read log", "Read log", "if read transfer log", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Ws Address", "Ws Address", "Enter the Web Service address otherwise default is used", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Integer(), "Timeout", "Timeout", "Connection timeout in minutes", GH_ParamAccess.item);
            unit.Inputs[0].EnumInput = null;

            // Because every input is optional, even the cases list, the unit solves with nothing
            // connected.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            GH_ExtendableMenu extendableMenuAdditional = new GH_ExtendableMenu(0, "Additional") { Name = "Additional" };
            extendableMenuAdditional.Collapse();

            // All four inputs go into the single menu at index 0.
            unit.Inputs.ToList().ForEach(i => extendableMenuAdditional.RegisterInputPlug(i));

            unit.AddMenu(extendableMenuAdditional);
        }

        /// <summary>
        /// Records instead of displaying; each call overwrites the last, so only the latest message
        /// and level survive.
        /// </summary>
        private void AddRuntimeMessage(GH_RuntimeMessageLevel level, string message) {
            ComponentMessage = message;
            MessageLevel = level;
        }
    }
}
