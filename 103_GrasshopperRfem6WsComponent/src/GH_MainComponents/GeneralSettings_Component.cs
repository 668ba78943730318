/*
 * Builds a Grasshopper switcher component whose only evaluation unit comes from
 * GeneralSettings_SubComponent and whose single generic output carries the general settings.
 * RegisterEvaluationUnits adds the sub-component and lets it register its unit with two optional
 * inputs: a timeout and WS property text. SolveInstance clears the sub-component's stored message,
 * hands the solve to it, and raises any non-empty returned message as a runtime message on this
 * component.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using GrasshopperRfem6WsComponent.Properties;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Drawing;
using System.Collections.Generic;
using System;

namespace GrasshopperRfem6WsComponent.GH_MainComponents
{
    public class GeneralSettings_Component : GH_SwitcherComponent
    {
        /// <summary>
        /// Filled by RegisterEvaluationUnits; DefaultEvaluationUnit and SolveInstance both read
        /// index 0, so they rely on registration having run first.
        /// </summary>
        List<SubComponent> SubComponents = new List<SubComponent>();

        public GeneralSettings_Component()
          : base("General Settings Component", "General Settings Component", "Set general settings", "Zennefen", "RFEM 6 main")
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
                // On an empty list the indexer throws, so this is only valid after
                // RegisterEvaluationUnits has added the sub-component.
                return SubComponents[0].name();
            }
        }

        /// <summary>
        /// No component-level inputs; every input comes from the evaluation unit the sub-component
        /// registers.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("General Settings", "General Settings", "General settings rfem goo", GH_ParamAccess.item);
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
            // Each call appends another entry; after one registration the list holds exactly this
            // sub-component at index 0.
            SubComponents.Add(new GeneralSettings_SubComponent());

            foreach (var c in SubComponents)
            {
                c.registerEvaluationUnits(unitManager);
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // The unit argument is not consulted; index 0 is always the
            // GeneralSettings_SubComponent added during registration.
            var c = SubComponents[0] as GeneralSettings_SubComponent;

            // Resets the sub-component's stored message state so nothing from a previous solve is
            // left behind.
            c.ComponentMessage = string.Empty;
            c.MessageLevel = GH_RuntimeMessageLevel.Blank;

            string message;
            GH_RuntimeMessageLevel level;
            c.SolveInstance(DA, out message, out level);

            // An empty string means there is nothing to report, so no runtime message is added.
            if(message != string.Empty) { AddRuntimeMessage(level, message);

            }
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override Bitmap Icon
        {
            get
            {
                return Resources.general_action;
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("f04fe045-d1c5-4b95-bf8c-ee9524fc1de9"); }
        }
    }

    public partial class GeneralSettings_SubComponent : SubComponent
    {
        public override void OnComponentLoaded()
        {
        }
        public override string display_name()
        {
            return "general settings";
        }

        public override string name()
        {
            return "general settings";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // The unit is named by name(), which is also what DefaultEvaluationUnit returns, so
            // this unit is the default.
            EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Set general settings for rfem", null);
            unitManager.RegisterUnit(evaluationUnit);
            SetInput(evaluationUnit);
        }

        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Connection Timeout", "Timeout", "Connection timeout in minutes");
            // Per the description, the text holds semicolon-separated entries, each a
            // colon-separated settings path ending in a value.
            unit.RegisterInputParam(new Param_String(), "WS properties", "WS properties", "Input for the modification of settings (via WS properties)\r\nExample:\r\nmodel_settings_and_options:gravitational_acceleration:8;\r\nmodel_settings_and_options:member_representatives_active:true");

            // Making every input optional lets the component solve with nothing connected.
            unit.Inputs.ForEach(i =>
            {
                i.Parameter.Optional = true;
            });
        }

        public GH_RuntimeMessageLevel MessageLevel {  get; set; }
        public string ComponentMessage {  get; set; } = string.Empty;

        /// <summary>
        /// Stores the message and level instead of showing them; the owning component resets both
        /// fields before each solve.
        /// </summary>
        private void AddRuntimeMessage(GH_RuntimeMessageLevel level, string message)
        {
            ComponentMessage = message;
            MessageLevel = level;
        }
    }
}
