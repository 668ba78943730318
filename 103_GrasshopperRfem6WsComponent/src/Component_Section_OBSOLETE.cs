/*
 * Switchable Grasshopper component that hosts two sub-components and lets the user pick one as the
 * active evaluation unit from a menu titled "Type of Component". RegisterEvaluationUnits fills
 * SubComponents and has each entry register its own unit. OnComponentLoaded forwards the load
 * event to every entry. SolveInstance finds the entry whose name equals the selected unit's name
 * and hands the solve to it.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using System;
using System.Collections.Generic;

namespace GrasshopperRfem6WsComponent
{
    public class Component_Section_OBSOLETE :  Parametric_FEM_Toolbox.UIWidgets.GH_SwitcherComponent
    {
        public Component_Section_OBSOLETE() : base("Section", "Section", "Section", "Zennefen", "Old")
        {

        }


        public override string UnitMenuName => "Type of Component";
        /// <summary>
        /// This reads index 0, so it throws while SubComponents is still empty. The first
        /// sub-component added in RegisterEvaluationUnits becomes the default unit.
        /// </summary>
        protected override string DefaultEvaluationUnit => SubComponents[0].name();


        #region inputoutputParams

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {

        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {

        }
        #endregion

        #region subcomponents
        List<Parametric_FEM_Toolbox.UIWidgets.SubComponent> SubComponents = new List<Parametric_FEM_Toolbox.UIWidgets.SubComponent>();

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();


            foreach (var c in SubComponents)
            {
                c.OnComponentLoaded();
            }
        }

        protected override void RegisterEvaluationUnits(Parametric_FEM_Toolbox.UIWidgets.EvaluationUnitManager unitManager)
        {

            SubComponents.Add(new OldSubComponent_Section_Assemble());
            SubComponents.Add(new OldSubComponent_Section_Extract());

            foreach (var c in SubComponents)
            {
                c.registerEvaluationUnits(unitManager);
            }

        }

        protected override void SolveInstance(IGH_DataAccess DA, Parametric_FEM_Toolbox.UIWidgets.EvaluationUnit unit)
        {

            // With no selected unit, the solve does nothing and sets no outputs.
            if (unit != null)
            {
                foreach (var c in SubComponents)
                {
                    if (unit.Name.Equals(c.name()))
                    {
                        c.SolveInstance(DA, out var msg, out var level);
                        // The sub-component picks the message level. The suffix is appended with
                        // no separator, so "Value missing." is shown as "Value missing.It may
                        // cause errors.".
                        if (msg != "")
                            AddRuntimeMessage(level, msg + "It may cause errors.");
                        return;
                    }

                }
                // Reached only when no sub-component's name equals the selected unit's name.
                throw new System.Exception("Invalid sub - component");
            }
        }

        #endregion

        public override GH_Exposure Exposure => GH_Exposure.tertiary;
        protected override System.Drawing.Bitmap Icon => GrasshopperRfem6WsComponent.Properties.Resources.general_section;
        public override Guid ComponentGuid => new Guid("bb64c1cd-30a3-4294-82ad-7e7c9d9b8965");
    }
}
