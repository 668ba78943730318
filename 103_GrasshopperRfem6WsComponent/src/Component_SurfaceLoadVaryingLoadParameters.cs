/*
 * Wraps the varying load parameters of a surface load in one Grasshopper component whose mode,
 * assemble or extract, is chosen from the "Type of Component" menu. Setup goes through
 * RegisterEvaluationUnits, which adds both sub-components and lets each register its own unit;
 * loading and solving are then relayed to them. SolveInstance picks the sub-component by comparing
 * the selected unit's name with each entry's name() and reports any warning it returns on this
 * component.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using System.Drawing;
using Rhino.Geometry;
using System.Runtime.Serialization.Formatters;
using System.ServiceModel.Security;
using Parametric_FEM_Toolbox.UIWidgets;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace GrasshopperRfem6WsComponent
{
    public class Component_SurfaceLoadVaryingLoadParameters : GH_SwitcherComponent
    {
        public override string UnitMenuName { get { return "Type of Component"; } }

        /// <summary>
        /// Points at the first entry of SubComponents, the assemble variant, and fails with an
        /// index error if the list is still empty.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

        private List<SubComponent> SubComponents = new List<SubComponent>();

        public Component_SurfaceLoadVaryingLoadParameters() : base("Surface Load Varying Load Parameters", "Surface Load Varying Load Parameters",
            "Surface Load Varying Load Parameters", "Zennefen", "Loads")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            foreach (SubComponent c in SubComponents)
            {
                c.OnComponentLoaded();
            }
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // The order of adding decides which entry is the default and which is tried first in
            // SolveInstance.
            SubComponents.Add(new SubComponent_SurfaceLoadVaryingLoadParameters_Assemble());
            SubComponents.Add(new SubComponent_SurfaceLoadVaryingLoadParameters_Extract());

            foreach (SubComponent c in SubComponents)
            {
                c.registerEvaluationUnits(unitManager);
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // With no unit selected, nothing is solved and no message is raised.
            if (unit != null)
            {
                foreach (SubComponent c in SubComponents)
                {
                    if (unit.Name.Equals(c.name()))
                    {
                        string warning;
                        GH_RuntimeMessageLevel warningLevel;

                        c.SolveInstance(DA, out warning, out warningLevel);

                        // A non-empty warning is surfaced with the level supplied by the
                        // sub-component, with the text "It may cause errors." appended.
                        if (warning != "")
                        {
                            this.AddRuntimeMessage(warningLevel, warning + "It may cause errors.");
                        }

                        return;
                    }
                }
                throw new Exception("Invalid sub - component");
            }
        }

        /// <summary>
        /// Exposure overriden to set exposure level to TERTIARY.
        /// </summary>
        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.tertiary; }
        }

        protected override Bitmap Icon
        {
            get
            {
                return Properties.Resources.general_surface_load_varying_load_parameters;
            }
        }

        /// <summary>
        /// Returns unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            // Shares three of its five groups with the GUID of Component_SurfaceLoad; the
            // remaining digits are what keep the two components apart.
            get { return new Guid("8a1f8f10-0248-4476-b44a-6ca63678ecbc"); }
        }
    }
}
