/*
 * Provides a Grasshopper switcher component that exports connected objects to RFEM and outputs an
 * RFEM Data package, a log and a success flag. It solves only when Run is true and the Input
 * parameter still flattens its data, then hands the work to its single RfemWs_Export_SubComponent.
 * Unlike the other main components, that sub-component returns nothing; its message and level are
 * read back from its properties after the call. The package output carries the same name as the
 * input the Extract component reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Grasshopper;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;

namespace GrasshopperRfem6WsComponent.GH_MainComponents {

    public class RfemWs_Export_Component: GH_SwitcherComponent {
        private readonly List<SubComponent> SubComponents = new List<SubComponent>();

        public override string UnitMenuName => "Type of Component";
        protected override string DefaultEvaluationUnit => SubComponents[0].name();

        public RfemWs_Export_Component()
          : base("RFEM 6 Export Component", "RFEM Export", "Export data to RFEM", "Zennefen", "RFEM 6 main") {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) {
            pManager.AddBooleanParameter("Run", "Run", "Use \"Button\" or \"Boolean Toggle\" to start the Export", GH_ParamAccess.item);

            // Flatten mapping turns a tree of objects from several branches into one list for the
            // export.
            int parameterInput = pManager.AddGenericParameter("Input", "", "Objects connected to this input will be exported to RFEM", GH_ParamAccess.list);
            pManager[parameterInput].DataMapping = GH_DataMapping.Flatten;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager) {
            pManager.AddGenericParameter("RFEM Data", "RFEM Data", "Package of RFEM Goo objects", GH_ParamAccess.item);

            pManager.AddTextParameter("Log", "Log", "export log", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Successful Export", "Successful Export", "Information if export was sucessful", GH_ParamAccess.item);
        }

        protected override void OnComponentLoaded() {
            base.OnComponentLoaded();

            foreach(var c in SubComponents)
                c.OnComponentLoaded();
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager) {
            SubComponents.Add(new RfemWs_Export_SubComponent());

            foreach(var c in SubComponents)
                c.registerEvaluationUnits(unitManager);

        }


        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
            bool run = false;
            // A missing or false Run aborts the solution, so nothing is exported.
            if(!DA.GetData("Run", ref run) || !run) {
                DA.AbortComponentSolution();
                return;
            }

            //---check
            if(Params.Input.Single(i => i.Name.Equals("Input")).DataMapping != GH_DataMapping.Flatten) {
                // The mapping can be changed on the canvas after creation; the check before this
                // needs exactly one input named "Input", since Single throws otherwise.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Input parameter must be set to flatten.");
                return;
            }

            // The first sub-component is used; the as cast gives null if it is not an
            // RfemWs_Export_SubComponent.
            var subComponent = SubComponents[0] as RfemWs_Export_SubComponent;
            subComponent.ComponentMessage = String.Empty;
            subComponent.MessageLevel = GH_RuntimeMessageLevel.Blank;
            // Results come back only through ComponentMessage and MessageLevel, which were reset
            // just before the call.
            subComponent.SolveInstance(DA);
            
            var message = subComponent.ComponentMessage;
            var messageLevel = subComponent.MessageLevel;

            // An empty message means nothing to report, so no runtime message is added.
            if(message != String.Empty) {
                AddRuntimeMessage(messageLevel, message);
            }
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override System.Drawing.Bitmap Icon => Properties.Resources.RFEM_export;

        public override Guid ComponentGuid => new Guid("44a18b39-0bf0-4af8-b01d-129484b8b7c6");
    }
}
