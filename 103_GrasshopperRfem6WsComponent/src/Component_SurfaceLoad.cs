/*
 * Presents surface loads as a single Grasshopper component that uses a menu to switch between an
 * assemble sub-component and an extract sub-component. RegisterEvaluationUnits fills the
 * SubComponents list and has each entry register its unit. OnComponentLoaded passes the load event
 * on to every entry. SolveInstance hands a solve to the entry whose name matches the chosen unit.
 * The list is the only state these methods share, so it must be filled before the default unit is
 * read or a solve is dispatched.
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
    public class Component_SurfaceLoad : GH_SwitcherComponent
    {
        public override string UnitMenuName { get { return "Type of Component"; } }

        /// <summary>
        /// Reads element 0, so it throws if read before RegisterEvaluationUnits runs; once the list
        /// is filled, the assemble sub-component is the default.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

        private List<SubComponent> SubComponents = new List<SubComponent>();

        public Component_SurfaceLoad() : base("Surface Load", "Surface Load", "Surface Load", "Zennefen", "Loads")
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
            // Runs after the base handler and visits the sub-components in the order they were
            // added.
            foreach (SubComponent c in SubComponents)
            {
                c.OnComponentLoaded();
            }
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {
            SubComponents.Add(new SubComponent_SurfaceLoad_Assemble());
            SubComponents.Add(new SubComponent_SurfaceLoad_Extract());

            foreach (SubComponent c in SubComponents)
            {
                c.registerEvaluationUnits(unitManager);
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            if (unit != null)
            {
                foreach (SubComponent c in SubComponents)
                {
                    // An exact string match on the name; the first match solves and the method
                    // returns.
                    if (unit.Name.Equals(c.name()))
                    {
                        string warning;
                        GH_RuntimeMessageLevel warningLevel;

                        c.SolveInstance(DA, out warning, out warningLevel);

                        // An empty warning adds no message; any other text is shown at the level
                        // the sub-component chose.
                        if (warning != "")
                        {
                            this.AddRuntimeMessage(warningLevel, warning + "It may cause errors.");
                        }

                        return;
                    }
                }
                // Reached only when a unit is selected that no sub-component names.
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
                return Properties.Resources.general_surface_load;
            }
        }

        /// <summary>
        /// Returns unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("8a1f8f1b-0248-4476-b44a-03e87d71c602"); }
        }
    }
}
