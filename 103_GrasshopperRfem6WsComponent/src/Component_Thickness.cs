/*
 * Gives thickness its own Grasshopper component that uses a menu to switch between an assemble
 * sub-component and an extract sub-component. The switching is name-based: each sub-component
 * registers an evaluation unit in RegisterEvaluationUnits, and SolveInstance later runs the
 * sub-component whose name() equals the selected unit's name. Load events are passed to all
 * sub-components, and warnings from the chosen one are posted on this component.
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
    public class Component_Thickness : GH_SwitcherComponent
    {
        public override string UnitMenuName { get { return "Type of Component"; } }

        /// <summary>
        /// Reads the first list entry, so it fails until RegisterEvaluationUnits has run;
        /// afterwards it is the assemble sub-component's name.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

        private List<SubComponent> SubComponents = new List<SubComponent>();

        public Component_Thickness() : base("Thickness", "Thickness",
            "Thickness", "Zennefen", "Model data RFEM 6")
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
            // The order of adding fixes both the default unit and the search order in
            // SolveInstance.
            SubComponents.Add(new SubComponent_Thickness_Assemble());
            SubComponents.Add(new SubComponent_Thickness_Extract());

            foreach (SubComponent c in SubComponents)
            {
                c.registerEvaluationUnits(unitManager);
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // A null unit skips dispatch entirely.
            if (unit != null)
            {
                foreach (SubComponent c in SubComponents)
                {
                    if (unit.Name.Equals(c.name()))
                    {
                        string warning;
                        GH_RuntimeMessageLevel warningLevel;

                        c.SolveInstance(DA, out warning, out warningLevel);

                        if (warning != "")
                        {
                            // The sub-component's own level is kept, so it can raise a warning, an
                            // error or a remark.
                            this.AddRuntimeMessage(warningLevel, warning + "It may cause errors.");
                        }

                        return;
                    }
                }
                // Raised when no sub-component's name matches the selected unit.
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
                return Properties.Resources.general_thickness;
            }
        }

        /// <summary>
        /// Returns unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            // Differs from the Component_ThicknessLayersReferenceTable GUID only in its last
            // character.
            get { return new Guid("fffd2c04-6d51-456a-805a-8bc7ad7dfddf"); }
        }
    }
}
