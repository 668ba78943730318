/*
 * Offers surface mesh refinement as one Grasshopper component in the "Model data RFEM 6" group,
 * switching between an assemble and an extract sub-component. RegisterEvaluationUnits creates and
 * registers the sub-components. OnComponentLoaded informs them of loading, and SolveInstance calls
 * one on demand, choosing it by the name of the selected evaluation unit. Warnings that a
 * sub-component reports become runtime messages on this component.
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
    public class Component_SurfaceMeshRefinement : GH_SwitcherComponent
    {
        public override string UnitMenuName { get { return "Type of Component"; } }

        /// <summary>
        /// Valid only after RegisterEvaluationUnits has added entries; it then names the first one
        /// added, the assemble sub-component.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

        private List<SubComponent> SubComponents = new List<SubComponent>();

        public Component_SurfaceMeshRefinement() : base("Surface Mesh Refinement", "Surface Mesh Refinement",
            "Surface Mesh Refinement", "Zennefen", "Model data RFEM 6")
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
            // The base class handles its part before the sub-components, and each sub-component is
            // notified once per call.
            foreach (SubComponent c in SubComponents)
            {
                c.OnComponentLoaded();
            }
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {
            SubComponents.Add(new SubComponent_SurfaceMeshRefinement_Assemble());
            SubComponents.Add(new SubComponent_SurfaceMeshRefinement_Extract());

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
                    // Unit names are compared with String.Equals, so case and spacing must match
                    // name() exactly.
                    if (unit.Name.Equals(c.name()))
                    {
                        string warning;
                        GH_RuntimeMessageLevel warningLevel;

                        c.SolveInstance(DA, out warning, out warningLevel);

                        // Only an empty string suppresses the message.
                        if (warning != "")
                        {
                            this.AddRuntimeMessage(warningLevel, warning + "It may cause errors.");
                        }

                        // Returning here keeps the exception below from firing once a match has
                        // solved.
                        return;
                    }
                }
                // Thrown when a non-null unit names none of the registered sub-components.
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
                return Properties.Resources.general_surface_mesh_refinement;
            }
        }

        /// <summary>
        /// Returns unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("4997b94c-2caa-497e-9c03-153bcb6425eb"); }
        }
    }
}
