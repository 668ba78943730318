/*
 * Wraps one old import sub-component in a switcher component that owns a Run input and three
 * outputs outside any unit. The sub-component list is filled, and its units registered, in
 * RegisterEvaluationUnits. Load events go to every listed sub-component, and a solve is passed to
 * the one whose name equals the active unit's name. A non-empty warning text is shown unchanged as
 * a runtime message.
 */
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GrasshopperRfem6WsComponent.GH_MainComponents
{

    public class RfemWs_Import_Component_OBSOLETE : GH_SwitcherComponent
    {
        public override string UnitMenuName { get { return "Type of Component"; } }

        List<SubComponent> SubComponents = new List<SubComponent>();

        protected override string DefaultEvaluationUnit
        {
            get
            {
                // Throws if read before RegisterEvaluationUnits has filled the list.
                return SubComponents[0].name();
            }
        }

        public RfemWs_Import_Component_OBSOLETE() : base("RFEM 6 Import Component", "RFEM Import", "Import data from RFEM", "Zennefen", "Old") { }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // These main parameters lie outside the evaluation unit, so UpgradeHelper carries
            // their wires over by exact name.
            pManager.AddBooleanParameter("Run", "Run", "Use \"Boolean Toggle\" to start reading from RFEM", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddGenericParameter("RFEM Data", "RFEM Data", "Package of RFEM Goo objects", GH_ParamAccess.item);
            pManager.AddTextParameter("Log", "Log", "export log", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Successful Import", "Successful Import", "Information if import was sucessful", GH_ParamAccess.item);
        }

        protected override void OnComponentLoaded()
        {
            base.OnComponentLoaded();
            foreach (var subComponent in this.SubComponents)
            {
                subComponent.OnComponentLoaded();
            }
        }

        override protected void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {

            // Appended on each call; SolveInstance scans the list in order and uses the first name
            // match.
            this.SubComponents.Add(new OldRfemWs_Import_SubComponent());
            foreach (var subComponent in SubComponents)
            {
                subComponent.registerEvaluationUnits(unitManager);
            }
        }
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            if (unit == null) { return; }

            foreach (var subComponent in SubComponents)
            {
                if (unit.Name.Equals(subComponent.name()))
                {
                    subComponent.SolveInstance(DA, out var runtimeWarring, out GH_RuntimeMessageLevel warlev);
                    if (runtimeWarring != "")
                    {
                        AddRuntimeMessage(warlev, runtimeWarring);
                    }
                    return;
                }
            }
            // Thrown when the active unit's name matches no sub-component.
            throw new Exception("Invalid sub - component");
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;
        protected override Bitmap Icon => Properties.Resources.RFEM_import;
        /// <summary>
        /// Must stay equal to UpgradeFrom in RfemWs_Import_Component_Upgrader so that upgrader
        /// still finds this component.
        /// </summary>
        public override Guid ComponentGuid => new Guid("efa2d9ff-7275-4c75-8fce-2d318d9f332b");
    }
}
