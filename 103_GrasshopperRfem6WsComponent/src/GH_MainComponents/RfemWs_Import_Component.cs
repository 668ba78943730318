/*
 * Builds a Grasshopper switcher component that imports model data from RFEM 6, with a Run toggle
 * and outputs for the data package, a log text and a success flag. A single
 * RfemWs_Import_SubComponent supplies the "Import" evaluation unit. That unit carries per-object
 * selection toggles, units, Z-axis flip, web service address, filters, model name, log and timeout
 * inputs. SolveInstance finds the sub-component whose name matches the active unit and delegates
 * the solve to it, raising any returned message on the component.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GrasshopperRfem6WsComponent.Properties;
using Parametric_FEM_Toolbox.UIWidgets;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System;
using Zennefen.WS.Rfem6.Model;
using Zennefen.WS.Rfem6.Application;
using System.ServiceModel;
using static GrasshopperRfem6WsComponent.UtilitiesHelper;
using Rhino.Geometry;

namespace GrasshopperRfem6WsComponent.GH_MainComponents
{
    public class RfemWs_Import_Component : GH_SwitcherComponent
    {
        public override string UnitMenuName
        {
            get { return "Type of Component"; }
        }

        protected override string DefaultEvaluationUnit
        {
            get
            {
                // Throws on an empty list, so it needs RegisterEvaluationUnits to have added the
                // sub-component.
                return SubComponents[0].name();
            }
        }

        List<SubComponent> SubComponents = new List<SubComponent>();

        public RfemWs_Import_Component()
            : base("RFEM 6 Import Component", "RFEM Import", "Import data from RFEM", "Zennefen", "RFEM 6 main")
        {
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Run is the only component-level input; the rest come from the evaluation unit.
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
            foreach (var c in SubComponents)
            {
                c.OnComponentLoaded();
            }
        }

        protected override void RegisterEvaluationUnits(EvaluationUnitManager unitManager)
        {
            // Each call appends; after one registration the list holds only the import
            // sub-component.
            SubComponents.Add(new RfemWs_Import_SubComponent());

            foreach (var c in SubComponents)
            {
                c.registerEvaluationUnits(unitManager);
            }
        }

        protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit)
        {
            // With no active unit nothing is solved, and the outputs are left unset.
            if (unit != null)
            {
                foreach (var c in SubComponents)
                {
                    // Dispatch is by name: unit.Name must equal a sub-component's name(), here
                    // "Import".
                    if (unit.Name.Equals(c.name()))
                    {
                        string message;
                        GH_RuntimeMessageLevel level;
                        c.SolveInstance(DA, out message, out level);

                        // Empty means no message; otherwise it is shown with the level the
                        // sub-component chose.
                        if (message != "") { AddRuntimeMessage(level, message); }
                        
                        return;
                    }
                }
                // Reached only when no sub-component name matches the active unit.
                throw new Exception("Invalid sub - component");
            }
        }

        public override GH_Exposure Exposure => GH_Exposure.tertiary;
        protected override Bitmap Icon
        {
            get
            {
                return Resources.RFEM_import;
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("efa2d9ff-7275-4c75-8fce-9b82d94ba313"); }
        }
    }

    public partial class RfemWs_Import_SubComponent : SubComponent
    {
        public override string name()
        {
            return "Import";
        }

        public override string display_name()
        {
            return "Import";
        }

        private RfemModelClient RfemModel;
        private RfemApplicationClient RfemApplication;
        /// <summary>
        /// Default web service endpoint on the local machine, matching the default value of the "Ws
        /// Address" input.
        /// </summary>
        private EndpointAddress Address { get; set; } = new EndpointAddress("http://localhost:8081");

        private bool useFlipZAxis = false;
        /// <summary>
        /// The angles are π/2, π and 3π/2. Tracing (x,y,z) through these three Z-Y-Z rotations
        /// gives (x,−y,−z), a 180° turn about the X axis that flips the Z direction.
        /// </summary>
        private static readonly Transform transformFlipZAxis = Transform.RotationZYZ(1.5707963267948966, 3.141592653589793, 4.71238898038469);

        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit evaluationUnit = new EvaluationUnit(name(), display_name(), "Import from RFEM 6", null);

            unitManager.RegisterUnit(evaluationUnit);

            SetInput(evaluationUnit);
        }
        public override void OnComponentLoaded()
        {
        }
        protected void SetInput(EvaluationUnit unit)
        {
            // Registers one boolean toggle per object type name, in list order, starting at input
            // index 0.
            UtilitiesHelper.ObjectsPluralNamesBasic.ToList().ForEach(name =>
                { 
                    unit.RegisterInputParam(new Param_Boolean(), name, name, name);
                });

            unit.RegisterInputParam(new Param_Boolean(), "Load Objects", "Load Objects", "Load Objects");

            // The two selection menus take the input index ranges 0–9 and 10–31.
            SetExtendableMenu(unit, 0, "Selection - Basic", 0, 9, true, true);
            SetExtendableMenu(unit, 1, "Selection - Additional", 10, 31, true, true);

            unit.RegisterInputParam(new Param_Integer(), "Units", "Units", "Select units (Value List)");
            unit.RegisterInputParam(new Param_Boolean(), "Flip Z Axis", "Flip Z Axis", "Option to flip the Z Axis");
            
            unit.RegisterInputParam(new Param_String(), "Ws Address", "Ws Address", "Enter the Web Service address otherwise default is used", GH_ParamAccess.item, new GH_String("localhost:8081"));

            unit.RegisterInputParam(new Param_GenericObject(), "Filters", "Filters", "Optionally set RFEM filters, to restrict reading", GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_String(), "Model Name", "Name of model in RFEM", "Name of model in RFEM, if Model Name is empty then actual model is used");

            unit.RegisterInputParam(new Param_Boolean(), "Read log", "Read log", "if read transfer log");

            unit.RegisterInputParam(new Param_Integer(), "Timeout", "Timeout", "Connection timeout in minutes");


            GH_ExtendableMenu menu = new GH_ExtendableMenu(2, "additional") { Name = "Additional" };

            // Skip(32) takes the plugs registered after the 32 selection booleans, indices 0–31.
            // First() is therefore the Units plug, which gets the Rhino.UnitSystem values as its
            // choices.
            var inputPlugs = unit.Inputs.Skip(32).ToList();
            inputPlugs.First().EnumInput = GetEnumValues(typeof(Rhino.UnitSystem));

            // Units, Flip Z Axis, Ws Address, Filters, Model Name, Read log and Timeout all go
            // into the "Additional" menu.
            inputPlugs.ForEach(i => { 
                menu.RegisterInputPlug(i); 
            });
            unit.AddMenu(menu);

            // Runs after all inputs are registered, so every one of them, including the menu
            // plugs, is optional.
            unit.Inputs.ForEach(i =>
            {
                i.Parameter.Optional = true;
            });
        }
    }
}
