/*
 * Turns the surfaces contact type into one switchable Grasshopper component with an assemble and
 * an extract sub-component behind it. The SubComponents list is the hub: RegisterEvaluationUnits
 * fills it and registers each entry's unit, and OnComponentLoaded walks it to pass on the load
 * event. SolveInstance walks the same list to find the entry named like the active unit. That
 * entry does the actual solve, and its warning is surfaced on this component.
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
    public class Component_SurfacesContactType : GH_SwitcherComponent
    {
        public override string UnitMenuName { get { return "Type of Component"; } }

        /// <summary>
        /// Throws if read before the list holds anything, since it reads index 0.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

        /// <summary>
        /// Entries are never removed here, so the index-0 default stays fixed once registration has
        /// run.
        /// </summary>
        private List<SubComponent> SubComponents = new List<SubComponent>();

        public Component_SurfacesContactType() : base("Surfaces Contact Type", "Surfaces Contact Type",
            "Surfaces Contact Type", "Zennefen", "Model data RFEM 6")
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
            SubComponents.Add(new SubComponent_SurfacesContactType_Assemble());
            SubComponents.Add(new SubComponent_SurfacesContactType_Extract());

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
                    // The first name match wins; later entries are not checked.
                    if (unit.Name.Equals(c.name()))
                    {
                        string warning;
                        GH_RuntimeMessageLevel warningLevel;

                        c.SolveInstance(DA, out warning, out warningLevel);

                        // Skipped when the sub-component returns an empty warning.
                        if (warning != "")
                        {
                            this.AddRuntimeMessage(warningLevel, warning + "It may cause errors.");
                        }

                        // Ends the solve right after the matching sub-component, bypassing the
                        // exception.
                        return;
                    }
                }
                // A selected unit whose name is not among the sub-components' names ends here.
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
                return Properties.Resources.general_surfaces_contact_type;
            }
        }

        /// <summary>
        /// Returns unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("5190ee10-edc6-4226-85b9-7d4452ef056e"); }
        }
    }
}
