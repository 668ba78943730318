/*
 * Exports results of an RFEM 6 model to files through a Grasshopper switcher component that
 * delegates the export to a single sub-component holding the extra inputs. The component registers
 * the main inputs and outputs and builds its evaluation unit by letting each sub-component
 * register itself. On each solve it checks the Run flag before handing the data access to the
 * sub-component. The sub-component reports back a message and a level, which become a runtime
 * message only when the message is non-empty.
 */
using System;
using Grasshopper.Kernel;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Linq;
using Grasshopper.GUI.Canvas;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Rhino;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using GrasshopperRfem6WsComponent.Properties;
using System.Windows.Forms;
using Grasshopper;

using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Parametric_FEM_Toolbox.UIWidgets;
using Rhino.Geometry;
using System.Drawing;
using System.ServiceModel;
using GH_IO.Serialization;
using rfem = Zennefen.WS.Rfem6.Model;
using common = Zennefen.WS.Common;

using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Common;
using Zennefen.WS.Common.Tools;
using Zennefen.WS.Rfem6;
using GrasshopperRfem6WsComponent.Properties;
using Grasshopper.Kernel.Types;

namespace GrasshopperRfem6WsComponent
{
    public class ExportResultsToCSVorXML_Component : GH_SwitcherComponent
    {
        // Type of export
        public enum ResultExportType
        {
            EXPORT_XML,
            EXPORT_CSV
        }

        public override string UnitMenuName => "Type of Component";

        /// <summary>
        /// Reads the first registered sub-component's name, so this relies on
        /// RegisterEvaluationUnits having filled SubComponents; on an empty list the indexing
        /// throws.
        /// </summary>
        protected override string DefaultEvaluationUnit => SubComponents[0].name();

        /// <summary>
        /// Filled only by RegisterEvaluationUnits; SolveInstance casts element 0 back to
        /// ExportResultsToCSVorXML_SubComponent.
        /// </summary>
        List<SubComponent> SubComponents = new List<SubComponent>();

        #region Construct

        // GUID: EF6AEEC3-094F-4CF0-BFFE-36B3609400B2

        public ExportResultsToCSVorXML_Component() :
            base("Export Results to Files", "Export Results", "Component export results from model to folders for cvs or to one big file XML", "Zennefen", "RFEM 6 main")
        {}
        #endregion

        #region Inputs and Outputs
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Indices follow registration order: 0 Run, 1 model name, 2 folder path, 3 export
            // type; only 1 and 3 are marked optional, so the folder path is the one text input
            // that must be supplied.
            pManager.AddBooleanParameter("Run", "Run", "Use \"Button\" or \"Boolean Toggle\" to start the Export", GH_ParamAccess.item);
            pManager.AddTextParameter("Model Name", @"Name of model", @"Enter name of model where you want to make export, if empty actual model is used", GH_ParamAccess.item);
            pManager[1].Optional = true;
            pManager.AddTextParameter("Path to Export Folder", @"Path to Folder", @"Path to folder where export is being made", GH_ParamAccess.item);
            // Carries a default of "CSV", so leaving it unconnected still yields a value.
            pManager.AddTextParameter("Type Of Export", "Type Of Export", "Type of Export - CSV - all results are exported to separate files in folder - default, XML - all results are exported to one big file with the same name as model", GH_ParamAccess.item, "CSV");
            pManager[3].Optional = true;
        }

        /// <summary>
        /// This class sets neither output itself; it passes the data access on to the
        /// sub-component's SolveInstance.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddTextParameter("Log", "Log", @"export log", GH_ParamAccess.item);
            pManager.AddBooleanParameter("Successful Export", "Successful Export", @"Information if export was sucessful", GH_ParamAccess.item);
        }
        #endregion

        protected override void OnComponentLoaded()
        {
           base.OnComponentLoaded();

            foreach (var subComponent in SubComponents)
                subComponent.OnComponentLoaded();
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // Each call appends a new sub-component before registering, so SubComponents gains one
            // entry per call.
            SubComponents.Add(new ExportResultsToCSVorXML_SubComponent());

            foreach (var subComponent in SubComponents)
                subComponent.registerEvaluationUnits(unitManager);
        }

        /// <summary> Solves the instance. </summary>
        /// <param name="DA"> The data access. </param>
        /// <param name="unit"> The unit. </param>
        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            bool Run = false;
            // A missing Run value and a false Run both abort the solution, so no outputs are set
            // until Run is true.
            if ((!DA.GetData("Run", ref Run)) || !Run)
            {
                DA.AbortComponentSolution();
                return;
            }

            ExportResultsToCSVorXML_SubComponent subComponent = SubComponents[0] as ExportResultsToCSVorXML_SubComponent;
            // Message state is reset before every solve so that a message from an earlier run is
            // not carried over.
            subComponent.ComponentMessage = string.Empty;
            subComponent.MessageLevel = GH_RuntimeMessageLevel.Blank;

            // The sub-component returns its message and level through out parameters; the level is
            // used only when the message is non-empty.
            subComponent.SolveInstance(DA, out string message, out GH_RuntimeMessageLevel level);
            if (message != string.Empty)
                AddRuntimeMessage(level, message);
        }


        #region Additional Functions
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Resources.export_excel;
            }
        }

        /// <summary> Gets the GUID of Component. </summary>
        /// <value> The component unique identifier. </value>
        public override Guid ComponentGuid
        {
            get { return new Guid("EF6AEEC3-094F-4CF0-BFFE-36B3609400B2"); }
        }

        /// <summary>
        /// Gets the exposure of the component. 
        /// It is a representation of which tabs in the ribbon the component is visible on by default.
        /// </summary>
        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.tertiary; }
        }

        #endregion
    }
    public partial class ExportResultsToCSVorXML_SubComponent : SubComponent
    {
        /// <summary>
        /// Gets or sets the message level.
        /// </summary>
        public GH_RuntimeMessageLevel MessageLevel { get; set; }

        private bool readLog = false;

        #region Send
        private RfemModelClient RfemModel;
        private RfemApplicationClient RfemApplication;

        private EndpointAddress Address { get; set; } = new EndpointAddress("http://localhost:8081");

        /// <summary>
        /// Holds the latest message recorded by AddRuntimeMessage; the parent component clears it
        /// before each solve.
        /// </summary>
        public string ComponentMessage { get; set; } = string.Empty;

        public override string name() { return "Export Results to Files"; }

        public override string display_name() { return "Export Results to Files"; }

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // The unit takes the name returned by name(), which is the name DefaultEvaluationUnit
            // looks up on the parent.
            var unit = new EvaluationUnit(name(), display_name(), "Export Results to Files", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
        }

        public override void OnComponentLoaded() { }

        protected void SetInput(EvaluationUnit unit)
        {
            // Registered in this order, "Read log" is input 0 and "Ws Address" is input 1, which
            // the EnumInput line below depends on.
            unit.RegisterInputParam(new Param_Boolean(), "Read log", "Read log", "if read transfer log", GH_ParamAccess.item);
            
            unit.RegisterInputParam(new Param_String(), "Ws Address", "Ws Address", "Enter the Web Service address otherwise default is used", GH_ParamAccess.item);

            // The first registered input, "Read log", is a boolean, so it takes no enum list.
            unit.Inputs[0].EnumInput = null;

            // Optional inputs
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            // additional menu
            GH_ExtendableMenu extendableMenuAdditional = new GH_ExtendableMenu(0, "Additional") { Name = "Additional" };
            // The menu starts collapsed, so the two extra inputs sit inside "Additional" until it
            // is expanded.
            extendableMenuAdditional.Collapse();

            // Adding Components to Menu
            unit.Inputs.ToList().ForEach(i => extendableMenuAdditional.RegisterInputPlug(i));

            unit.AddMenu(extendableMenuAdditional);
        }

        #endregion

        #region Functions

        // Add message to output
        private void AddRuntimeMessage(GH_RuntimeMessageLevel level, string message)
        {
            // Stores the message instead of posting it; each call overwrites both message and
            // level, so only the latest call is kept.
            this.ComponentMessage = message;
            this.MessageLevel = level;
        }

        #endregion
    }
}
