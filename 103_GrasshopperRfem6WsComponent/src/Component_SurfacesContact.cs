/*
 * Provides surfaces contact as one Grasshopper component that toggles between two behaviours,
 * assemble and extract, each implemented by its own sub-component. RegisterEvaluationUnits adds
 * the two and has each set up its evaluation unit, and OnComponentLoaded fans the load event out
 * to them. On each solve, the selected unit's name decides which sub-component runs. That
 * sub-component's warning text and level flow back as a runtime message.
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
    public class Component_SurfacesContact : GH_SwitcherComponent
    {
        public override string UnitMenuName { get { return "Type of Component"; } }

        /// <summary>
        /// Resolves to the name of the first sub-component, so the entry added first in
        /// RegisterEvaluationUnits decides it; the getter throws while the list is empty.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

        private List<SubComponent> SubComponents = new List<SubComponent>();

        public Component_SurfacesContact() : base("Surfaces Contact", "Surfaces Contact",
            "Surfaces Contact", "Zennefen", "Model data RFEM 6")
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
            // Assemble is added first, which makes it the default unit.
            SubComponents.Add(new SubComponent_SurfacesContact_Assemble());
            SubComponents.Add(new SubComponent_SurfacesContact_Extract());

            foreach (SubComponent c in SubComponents)
            {
                c.registerEvaluationUnits(unitManager);
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // Nothing happens when no unit is selected.
            if (unit != null)
            {
                foreach (SubComponent c in SubComponents)
                {
                    if (unit.Name.Equals(c.name()))
                    {
                        string warning;
                        GH_RuntimeMessageLevel warningLevel;

                        // The warning and level are out parameters filled by the sub-component.
                        c.SolveInstance(DA, out warning, out warningLevel);

                        if (warning != "")
                        {
                            this.AddRuntimeMessage(warningLevel, warning + "It may cause errors.");
                        }

                        return;
                    }
                }
                // Only a non-null unit whose name no entry matches reaches this line.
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
                return Properties.Resources.general_surfaces_contact;
            }
        }

        /// <summary>
        /// Returns unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("2296bd87-421e-4167-a598-a382b81dc22a"); }
        }
    }
}
