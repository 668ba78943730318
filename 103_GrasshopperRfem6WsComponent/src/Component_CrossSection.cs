/*
 * Grasshopper component that switches between two cross-section modes, assemble and extract, each
 * handled by a sub-component. Registering evaluation units fills the sub-component list and lets
 * each sub-component register its unit. Solving then routes the call to the sub-component whose
 * name matches the active unit and reports any message it returns.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Grasshopper.Kernel;
using RhinoZennefenPlugin;
using Zennefen.WS.Common.Tools;
using GH_IO.Serialization;
using GrasshopperRfem6WsComponent.Properties;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Data.Common;
using Grasshopper.Kernel.Special;

namespace GrasshopperRfem6WsComponent
{
    public class Component_CrossSection : GH_SwitcherComponent
    {
        /// <summary>
        /// Order matters: the first entry supplies the default unit name, so
        /// RegisterEvaluationUnits must fill this list before DefaultEvaluationUnit is read.
        /// </summary>
        List<SubComponent> SubComponents = new List<SubComponent>();

        public override string UnitMenuName => "Type of Component";
        protected override string DefaultEvaluationUnit => SubComponents[0].name();
        public Component_CrossSection() : base("Cross Section", "Cross Section", "Cross Section", "Zennefen", "Model data RFEM 6") { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            // Forwards the load event to each sub-component after the base handling.
            foreach(var sub in SubComponents)
            {
                sub.OnComponentLoaded();
            }
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {

            SubComponents.Add(new SubComponent_CrossSection_Assemble());
            SubComponents.Add(new SubComponent_CrossSection_Extract());

            foreach (var subComponent in SubComponents)
            {
                subComponent.registerEvaluationUnits(unitManager);
            }
        }
        

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            if (unit != null)
            {
                foreach (var sub in SubComponents)
                {
                    // Sub-components are matched by name. A unit with no matching sub-component
                    // falls through to the exception below, while a null unit does nothing.
                    if (unit.Name.Equals(sub.name()))
                    {
                        string message;
                        GH_RuntimeMessageLevel level;
                        sub.SolveInstance(DA, out message, out level);
                        // An empty message means no warning. Otherwise the returned level is kept
                        // and a suffix is appended to the message.
                        if (message != "")
                        {
                            AddRuntimeMessage(level, message + "It may cause errors.");
                        }
                        return;
                    }
                }
                throw new Exception("Invalid sub - component");
            }
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;

        protected override Bitmap Icon => Resources.general_section;

        public override Guid ComponentGuid => new Guid("bb64c1cd-30a3-4294-82ad-e39dbc12a300");
    }
}
