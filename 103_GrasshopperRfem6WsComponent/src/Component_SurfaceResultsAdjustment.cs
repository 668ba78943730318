/*
 * Bundles the assemble and extract forms of a surface results adjustment into a single switchable
 * Grasshopper component. RegisterEvaluationUnits populates SubComponents and lets each entry add
 * its evaluation unit; later calls route through the same list. OnComponentLoaded relays the load
 * event. SolveInstance runs whichever entry's name equals the active unit's name and forwards its
 * warning as a runtime message. Because the list starts empty, nothing that reads it is meaningful
 * before RegisterEvaluationUnits.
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
    public class Component_SurfaceResultsAdjustment : GH_SwitcherComponent
    {
        public override string UnitMenuName { get { return "Type of Component"; } }

        /// <summary>
        /// Indexing [0] means the default is whatever was added first, here the assemble
        /// sub-component.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

        /// <summary>
        /// Filled by RegisterEvaluationUnits; each entry is both a menu option and a solve target.
        /// </summary>
        private List<SubComponent> SubComponents = new List<SubComponent>();

        public Component_SurfaceResultsAdjustment() : base("Surface Results Adjustment", "Surface Results Adjustment",
            "Surface Results Adjustment", "Zennefen", "Model data RFEM 6")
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
            SubComponents.Add(new SubComponent_SurfaceResultsAdjustment_Assemble());
            SubComponents.Add(new SubComponent_SurfaceResultsAdjustment_Extract());

            foreach (SubComponent c in SubComponents)
            {
                c.registerEvaluationUnits(unitManager);
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // A null unit makes this solve a no-op.
            if (unit != null)
            {
                foreach (SubComponent c in SubComponents)
                {
                    // The loop stops at the first entry whose name matches.
                    if (unit.Name.Equals(c.name()))
                    {
                        string warning;
                        GH_RuntimeMessageLevel warningLevel;

                        c.SolveInstance(DA, out warning, out warningLevel);

                        if (warning != "")
                        {
                            // The message level comes from the sub-component, not from this class.
                            this.AddRuntimeMessage(warningLevel, warning + "It may cause errors.");
                        }

                        return;
                    }
                }
                // Signals a unit name that neither entry reports.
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
                return Properties.Resources.general_surface_results_adjustment;
            }
        }

        /// <summary>
        /// Returns unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("d5fae2e8-1a7b-4569-9905-9274fbca5b1d"); }
        }
    }
}
