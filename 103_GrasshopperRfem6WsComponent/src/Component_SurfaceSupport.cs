/*
 * Combines the assemble and extract modes for surface supports in one Grasshopper component,
 * selected from the "Type of Component" menu. RegisterEvaluationUnits instantiates both
 * sub-components and asks them to register their units. After that, OnComponentLoaded and
 * SolveInstance only delegate. OnComponentLoaded calls every entry in turn. SolveInstance calls
 * the one entry whose name matches the chosen unit and shows any returned warning on this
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
    public class Component_SurfaceSupport : GH_SwitcherComponent
    {
        public override string UnitMenuName { get { return "Type of Component"; } }

        /// <summary>
        /// Depends on the list being populated; an empty list makes this getter throw.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

        private List<SubComponent> SubComponents = new List<SubComponent>();

        public Component_SurfaceSupport() : base("Surface Support", "Surface Support",
            "Surface Support", "Zennefen", "Model data RFEM 6")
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
            // Each sub-component gets the load notification after the base class has processed it.
            foreach (SubComponent c in SubComponents)
            {
                c.OnComponentLoaded();
            }
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {
            SubComponents.Add(new SubComponent_SurfaceSupport_Assemble());
            SubComponents.Add(new SubComponent_SurfaceSupport_Extract());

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
                    // The selected unit's name must equal a sub-component's name() exactly to be
                    // dispatched.
                    if (unit.Name.Equals(c.name()))
                    {
                        string warning;
                        GH_RuntimeMessageLevel warningLevel;

                        c.SolveInstance(DA, out warning, out warningLevel);

                        // An empty string means no warning; any other value, together with its
                        // level, becomes a runtime message ending in "It may cause errors."
                        if (warning != "")
                        {
                            this.AddRuntimeMessage(warningLevel, warning + "It may cause errors.");
                        }

                        return;
                    }
                }
                // No entry matched the selected unit, so the solve fails with an exception.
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
                return Properties.Resources.general_surface_support;
            }
        }

        /// <summary>
        /// Returns unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("c2df818a-d319-4012-90d7-eb56cfc40c5e"); }
        }
    }
}
