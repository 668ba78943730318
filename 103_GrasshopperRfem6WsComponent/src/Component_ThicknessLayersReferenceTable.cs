/*
 * Exposes the thickness layers reference table as one Grasshopper component that switches between
 * an assemble and an extract sub-component. RegisterEvaluationUnits creates both and lets them
 * register their units. OnComponentLoaded then relays the load event to them in list order.
 * SolveInstance matches the selected unit by name, delegates the solve to that sub-component and
 * turns a non-empty warning into a runtime message.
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
    public class Component_ThicknessLayersReferenceTable : GH_SwitcherComponent
    {
        public override string UnitMenuName { get { return "Type of Component"; } }

        /// <summary>
        /// Because it reads SubComponents[0], this default exists only after registration, and it
        /// is the assemble sub-component.
        /// </summary>
        protected override string DefaultEvaluationUnit { get { return SubComponents[0].name(); } }

        private List<SubComponent> SubComponents = new List<SubComponent>();

        public Component_ThicknessLayersReferenceTable() : base("Thickness Layers Reference Table", "Thickness Layers Reference Table",
            "Thickness Layers Reference Table", "Zennefen", "Model data RFEM 6")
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
            // Base handling comes first, then every sub-component in the order added.
            base.OnComponentLoaded();
            foreach (SubComponent c in SubComponents)
            {
                c.OnComponentLoaded();
            }
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {
            SubComponents.Add(new SubComponent_ThicknessLayersReferenceTable_Assemble());
            SubComponents.Add(new SubComponent_ThicknessLayersReferenceTable_Extract());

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
                    // A case-sensitive comparison against each sub-component's name().
                    if (unit.Name.Equals(c.name()))
                    {
                        string warning;
                        GH_RuntimeMessageLevel warningLevel;

                        c.SolveInstance(DA, out warning, out warningLevel);

                        if (warning != "")
                        {
                            // The sub-component chooses the level; this class only adds the "It
                            // may cause errors." suffix.
                            this.AddRuntimeMessage(warningLevel, warning + "It may cause errors.");
                        }

                        return;
                    }
                }
                // A non-null unit with an unknown name aborts the solve with this exception.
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
                return Properties.Resources.general_thickness_layers_reference_table;
            }
        }

        /// <summary>
        /// Returns unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            // Only its last character separates it from the GUID of Component_Thickness, so both
            // values must stay as they are to keep the two components distinct.
            get { return new Guid("fffd2c04-6d51-456a-805a-8bc7ad7dfddd"); }
        }
    }
}
