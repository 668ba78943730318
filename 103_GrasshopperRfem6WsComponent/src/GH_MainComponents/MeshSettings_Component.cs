/*
 * Builds a Grasshopper switcher component for mesh settings, driven by a single
 * MeshSettings_SubComponent. RegisterEvaluationUnits creates the sub-component, which registers a
 * unit with three optional inputs: FE length, ε distance and WS property text. The third input is
 * moved into a collapsed "Additional" menu. SolveInstance clears the sub-component's message
 * state, delegates the solve, and shows any non-empty returned message as a runtime message.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GrasshopperRfem6WsComponent.Properties;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System;

namespace GrasshopperRfem6WsComponent.GH_MainComponents
{
    public class MeshSettings_Component : GH_SwitcherComponent
    {
        /// <summary>
        /// Populated in RegisterEvaluationUnits; DefaultEvaluationUnit and SolveInstance read
        /// element 0 and need that registration to have happened.
        /// </summary>
        List<SubComponent> SubComponents = new List<SubComponent>();

        public MeshSettings_Component()
          : base("Mesh Settings Component", "Mesh Settings Component", "Set mesh settings", "Zennefen", "RFEM 6 main")
        {
        }

        public override string UnitMenuName
        {
            get { return "Type of Component"; }
        }

        protected override string DefaultEvaluationUnit
        {
            get
            {
                // Throws on an empty list, so this depends on RegisterEvaluationUnits having run.
                return SubComponents[0].name();
            }
        }

        /// <summary>
        /// Inputs live on the evaluation unit registered by the sub-component, not on the component
        /// itself.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("Mesh Settings", "Mesh Settings", "Mesh settings rfem goo", GH_ParamAccess.item);
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            foreach (var c in SubComponents)
            {
                c.OnComponentLoaded();
            }
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // Appends on every call; after a single registration index 0 is this
            // MeshSettings_SubComponent.
            SubComponents.Add(new MeshSettings_SubComponent());

            foreach (var c in SubComponents)
            {
                c.registerEvaluationUnits(unitManager);
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // The passed unit is ignored; the solve always goes to the first sub-component.
            var c = SubComponents[0] as MeshSettings_SubComponent;

            // Clears any message stored by the sub-component on an earlier solve before running it
            // again.
            c.ComponentMessage = string.Empty;
            c.MessageLevel = GH_RuntimeMessageLevel.Blank;

            string message;
            GH_RuntimeMessageLevel level;
            c.SolveInstance(DA, out message, out level);

            // Only a non-empty message becomes a runtime message on the component.
            if (message != string.Empty)
            {
                AddRuntimeMessage(level, message);
            }
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override Bitmap Icon
        {
            get
            {
                return Resources.general_mesh_refinement;
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("a4a4d552-47d5-440a-bda2-e3e2c683a0d0"); }
        }
    }

    public partial class MeshSettings_SubComponent : SubComponent
    {
        public override void OnComponentLoaded()
        {
        }
        public override string display_name()
        {
            return "mesh settings";
        }

        public override string name()
        {
            return "mesh settings";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // name() doubles as the default unit name, so this unit is selected by default.
            EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Set mesh settings for rfem", null);
            unitManager.RegisterUnit(evaluationUnit);
            SetInput(evaluationUnit);
        }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Number(), "FE-Length", "FE-Length", "Global FE-Mesh length [m]");
            unit.RegisterInputParam(new Param_Number(), "ε distance", "ε", "Maximum distance between node and line to itegrate it into the line [m]");
            // The description's example shows semicolon-separated entries, each a mesh property
            // name and value joined by a colon.
            unit.RegisterInputParam(new Param_String(), "WS properties", "WS properties", "Input specifically for the modification of mesh settings (via WS properties)\r\nExample:\r\nmembers_length_of_fe:0.123;\r\nmembers_number_of_divisions_for_result_diagram:7");

            // All three inputs are optional, so any of them can be left unconnected.
            unit.Inputs.ForEach(i =>
            {
                i.Parameter.Optional = true;
            });

            // Collapsed right away, so its contents start hidden.
            GH_ExtendableMenu extendableMenuAdditional = new GH_ExtendableMenu(1, "Additional") { Name = "Additional" };
            extendableMenuAdditional.Collapse();

            // Skip(2) keeps FE-Length and ε on the component face and moves only the third input,
            // WS properties, into the "Additional" menu.
            unit.Inputs.Skip(2).ToList().ForEach(i =>
            {
                extendableMenuAdditional.RegisterInputPlug(i);
            });

            unit.AddMenu(extendableMenuAdditional);
        }
        public GH_RuntimeMessageLevel MessageLevel {  get; set; }
        public string ComponentMessage {  get; set; } = string.Empty;

        /// <summary>
        /// Records the message and level instead of emitting them; the component clears both before
        /// each solve.
        /// </summary>
        private void AddRuntimeMessage(GH_RuntimeMessageLevel level, string message)
        {
            ComponentMessage = message;
            MessageLevel = level;
        }
    }
}
