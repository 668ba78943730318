/*
 * Collects Grasshopper inputs and writes them as a structural model through a web service, or
 * optionally returns them as a data package instead of writing. SolveInstance reads the options,
 * converts the chosen units into a meter scale and tolerance, splits the inputs into geometry and
 * other goos, and hands both to ExecuteTransferSync. That method connects the application and
 * model clients, picks or creates the target model and writes its tolerance and settings in one
 * modification. It then fills an RfemWsCache, first from the goos on a background task and then
 * from the geometry via MakeCacheFromInput, and writes or maps the cache inside a second
 * modification that its finally block finishes or cancels. Error text goes to the log and to
 * ComponentMessage and MessageLevel rather than straight to the component.
 */
using Zennefen.WS.Authorization;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using GrasshopperRfem6WsComponent.GH_Goos.Main;
using GrasshopperRfem6WsComponent.GH_MainComponents.Helpers;
using Parametric_FEM_Toolbox.UIWidgets;
using Rhino;
using Rhino.Geometry;
using RhinoZennefenPlugin;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Threading.Tasks;
using Tuple = System.Tuple;


namespace GrasshopperRfem6WsComponent.GH_MainComponents
{
    /// <summary>
    /// Sub-component that holds connection clients and option flags between solves; each solve
    /// refreshes the options and ends by closing and clearing both clients.
    /// </summary>
    public class RfemWs_Export_SubComponent : SubComponent
    {
        /// <summary>
        /// Level of the last message recorded by AddRuntimeMessage, kept together with
        /// ComponentMessage.
        /// </summary>
        public GH_RuntimeMessageLevel MessageLevel { get; set; }

        public override string name() => "Export";

        public override string display_name() => "Export";

        /// <summary>
        /// Euler ZYZ rotation by π/2, π and 3π/2, which works out to a half-turn about the X axis:
        /// X stays, Y and Z change sign, so a point (1, 2, 3) becomes (1, -2, -3).
        /// </summary>
        private static readonly Transform transformFlipZAxis = Transform.RotationZYZ(Math.PI / 2, Math.PI, 3 * Math.PI / 2);

        /// <summary>
        /// Static, so all instances share it; SolveInstance rebuilds it before every transfer as a
        /// uniform scale about the origin from document units to meters.
        /// </summary>
        private static Transform scaleTransform;
        /// <summary>
        /// Node and line tolerance in meters, also static and shared; SolveInstance derives it from
        /// the Tolerance input, and ExecuteTransferSync may clamp it before use.
        /// </summary>
        private static double meterTolerance = 0.0005;

        /// <summary>
        /// Registers a single evaluation unit named "Export" and attaches all its inputs through
        /// SetInput.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager unitManager)
        {
            EvaluationUnit unit = new EvaluationUnit(name(), display_name(), $"Export to RFEM 6", null);
            unitManager.RegisterUnit(unit);
            SetInput(unit);
        }

        public override void OnComponentLoaded()
        {

        }

        /// <summary>
        /// Declares the twelve inputs in the order shown; the Units input is filled with the values
        /// of Rhino's UnitSystem enum and becomes a value list.
        /// </summary>
        protected void SetInput(EvaluationUnit unit)
        {
            unit.RegisterInputParam(new Param_Integer(), "Units", "Units", "Select units (Value List)", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Flip Z Axis", "Flip Z Axis", "Option to flip the Z Axis", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Number(), "Tolerance", "Tolerance", "Select tolerance, relative to units. Default is 0.0005", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Utilize Nodes", "Utilize Nodes", "If set to \"True\" new nodes will be merged with existing ones if the coordinates are identical", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Only get RFEM Data", "Only get RFEM Data", "If set to \"True\" the export will write the data into the RFEM Data Package instead of exporting it", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Overwrite", "Overwrite", "If set to \"True\" all data in RFEM will be deleted before the export.", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Read log", "Read log", "if read transfer log", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Ws Address", "Ws Address", "Enter the Web Service address otherwise default is used", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Model Name", "Name of model in RFEM", "Name of model in RFEM, if Model Name is empty then actual model is used. If Model with specified name is not opened then new model is created", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_Boolean(), "Split PolyLine", "Split PolyLine", "When value is set to True GH PolyLine is split into parts. Do not use True when you use GH PolyLine as input (GH line) in Members. In that case you need to split GH PolyLine in your GH script. Value is set to False by default.", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Use Template", "Use Template", "Model template from path is used to create new model. Model name have to be set in the parameter Model Name", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_GenericObject(), "Settings", "Settings", "Use RFEM settings", GH_ParamAccess.list);

            unit.Inputs[0].EnumInput = UtilitiesHelper.GetEnumValues(typeof(UnitSystem));
            // Every input is optional, so any value SolveInstance or ExecuteTransferSync reads may
            // be absent and the default in the code is used instead.
            unit.Inputs.ForEach(i => i.Parameter.Optional = true);

            GH_ExtendableMenu extendableMenuAdditional = new GH_ExtendableMenu(0, "Additional") { Name = "Additional" };
            extendableMenuAdditional.Collapse();
            // All inputs, the Units list included, are placed in one collapsed "Additional" menu.
            unit.Inputs.ToList().ForEach(i => extendableMenuAdditional.RegisterInputPlug(i));
            unit.AddMenu(extendableMenuAdditional);
        }

        /// <summary>
        /// Clients for the application endpoint and for one model endpoint; both are set to null
        /// again at the end of every ExecuteTransferSync call.
        /// </summary>
        private RfemApplicationClient RfemApplication;
        private RfemModelClient RfemModel;

        /// <summary>
        /// Option flags filled from inputs on each solve; when an input has no data, GetData leaves
        /// the field unchanged, so the previous solve's value carries over.
        /// </summary>
        bool utilizeNodes = false;
        bool onlyGetGooCache = false;
        bool useFlipZAxis = false;
        bool deleteAllNotConnect = false;
        bool readLog = false;

        public string ComponentMessage { get; set; } = string.Empty;

        /// <summary>
        /// Application endpoint; defaults to a local address and is replaced only when a non-empty
        /// Ws Address arrives, so the last address given stays in use afterwards.
        /// </summary>
        private EndpointAddress Address { get; set; } = new EndpointAddress("http://localhost:8081");

        /// <summary>
        /// Solve entry: reads and checks options, prepares the unit scale and tolerance, runs the
        /// transfer, and optionally returns the log text.
        /// </summary>
        public void SolveInstance(IGH_DataAccess DA)
        {
            string WsAddress = String.Empty;

            DA.GetData("Ws Address", ref WsAddress);

            if (!String.IsNullOrEmpty(WsAddress))
            {
                Address = new EndpointAddress("http://" + WsAddress);
            }

            List<object> inputObjects = new List<object>();

            // Stops the whole solve when the Input list can't be read, before any connection is
            // made.
            if (!DA.GetDataList("Input", inputObjects)) return;
            if (inputObjects == null) return;

            int units = 0;

            DA.GetData("Units", ref units);

            // The integer from the value list is cast to UnitSystem through a byte, so only its
            // low eight bits pick the unit.
            UnitSystem unitSystem = (UnitSystem)(byte)units;

            DA.GetData("Flip Z Axis", ref useFlipZAxis);

            double tolerance = 0.0005;
            
            DA.GetData("Tolerance", ref tolerance);
            // A negative tolerance only writes a log entry and ends the solve; zero only warns and
            // goes on, and the later clamp in ExecuteTransferSync raises it to 0.000001 m.
            if (tolerance < 0)
            {
                Logger.Write($"Tolerance can't be set to a negative number.", LogLevel.Info);
                return;
            }
            if (tolerance == 0)
            {
                Logger.Write($"Warning. Tolerance is set to zero.", LogLevel.Warning);
            }

            UnitSystem rhinoDocumentUnit = RhinoDoc.ActiveDoc.ModelUnitSystem;

            // The component's unit choice wins over the document unit; the mismatch is only
            // logged.
            if (rhinoDocumentUnit != unitSystem)
            {
                Logger.Write($"Info: Units of actual document in Rhino are {rhinoDocumentUnit.ToString()} but units in export component are different {((UnitSystem)(byte)units).ToString()}. Units from export components are used.", LogLevel.Info);
            }

            // Factor from the chosen unit to meters; with millimeters it is 0.001, so the default
            // tolerance 0.0005 gives 0.0000005 m, which the later clamp raises to 0.000001 m.
            double unitModifier = RhinoMath.UnitScale(unitSystem, UnitSystem.Meters);
            meterTolerance = unitModifier * tolerance;
            // The scale must be set before ExecuteTransferSync, because both MakeCacheFromInput
            // and the goo cache transforms read this static field.
            scaleTransform = Transform.Scale(new Point3d(), unitModifier);

            DA.GetData("Utilize Nodes", ref utilizeNodes);
            DA.GetData("Only get RFEM Data", ref onlyGetGooCache);
            DA.GetData("Overwrite", ref deleteAllNotConnect);
            DA.GetData("Read log", ref readLog);

            // Geometry goes to MakeCacheFromInput; every other object is cast to IGH_Goo and
            // sorted by the goo cache inside the transfer.
            var geometricGoos = inputObjects.Where(o => o is IGH_GeometricGoo).Cast<IGH_GeometricGoo>().ToList();
            var otherGoos = inputObjects.Where(o => !(o is IGH_GeometricGoo)).Cast<IGH_Goo>().ToList();

            ExecuteTransferSync(geometricGoos, otherGoos, DA);

            // The log is finished first so its file is complete before it is read in full and sent
            // to the Log output.
            if (readLog)
            {
                string path = Logger.Instance.GetCurrentLogPath();

                Logger.Instance.FinishLog();

                StreamReader streamReader = new StreamReader(path);
                string logString = streamReader.ReadToEnd();
                streamReader.Close();

                DA.SetData("Log", logString);
            }
        }

        /// <summary>
        /// Creates Rfem Ws Cache according to Rhino objects of type IGH_GeometricGoo
        /// </summary>
        private void MakeCacheFromInput(List<IGH_GeometricGoo> InputObjectSource, RfemWsCache exportCache, Func<bool> checkCancel = null)
        {
            Logger.Write("process geometric goos into cache.", LogLevel.Info);

            // Meshes match none of the type filters below, so they drop out; this only logs a
            // warning.
            if (InputObjectSource.Any(g => g is GH_Mesh))
            {
                Logger.Write($"Warning, Not supported object. Mesh objects are not exported.", LogLevel.Warning);
            }

            // DuplicateGeometry keeps the caller's objects unchanged. The query is deferred, so
            // each type filter below runs the duplication and transforms again on the whole input.
            var transformed = InputObjectSource.Select(i =>
            {
                IGH_GeometricGoo duplicated = i.DuplicateGeometry();
                duplicated.Transform(scaleTransform);
                if (useFlipZAxis)
                {
                    duplicated.Transform(transformFlipZAxis);
                }
                return duplicated;
            });

            var points = transformed.Where(o => o is GH_Point).Cast<GH_Point>().Select(o => o.Value).ToList();
            var lines = transformed.Where(o => o is GH_Line).Cast<GH_Line>().Select(o => o.Value);
            var arcs = transformed.Where(o => o is GH_Arc).Cast<GH_Arc>().Select(o => o.Value).ToList();
            var circles = transformed.Where(o => o is GH_Circle).Cast<GH_Circle>().Select(o => o.Value).ToList();
            var curves = transformed.Where(o => o is GH_Curve).Cast<GH_Curve>().Select(o => o.Value).ToList();
            // Collects extrusions both as raw Extrusion objects and from extrusion goos.
            var extrusions = transformed.Where(o => o is Extrusion).Cast<Extrusion>().Concat(transformed.Where(o => o is GH_GeometricGoo<Extrusion> && !(o is Extrusion)).Cast<GH_GeometricGoo<Extrusion>>().Select(x => x.Value).Cast<Extrusion>());
            // Breps come from GH_Surface goos plus any other Brep goo that isn't a GH_Surface, so
            // no goo is counted twice.
            var breps = transformed.Where(o => o is GH_Surface).Cast<GH_Surface>().Select(o => o.Value).Concat(transformed.Where(o => o is GH_GeometricGoo<Brep> && !(o is GH_Surface)).Cast<GH_GeometricGoo<Brep>>().Select(x => x.Value).Cast<Brep>());

            foreach (Point3d point in points)
            {
                if (checkCancel != null && checkCancel.Invoke())
                {
                    return;
                }
                // Points become nodes with an empty second argument and 0 as the third.
                exportCache.AddOrGetNode(point, "", 0);
            }

            foreach (Rhino.Geometry.Line line in lines)
            {
                if (checkCancel != null && checkCancel.Invoke())
                {
                    return;
                }
                CacheWriter.ExportLine(exportCache, line);
            }
            foreach (Arc arc in arcs)
            {
                if (checkCancel != null && checkCancel.Invoke())
                {
                    return;
                }
                CacheWriter.ExportArc(exportCache, arc);
            }
            foreach (Circle circle in circles)
            {
                if (checkCancel != null && checkCancel.Invoke())
                {
                    return;
                }
                CacheWriter.ExportCircle(exportCache, circle);
            }

            // Curves and surfaces are passed as whole collections, after the single-item loops.
            CacheWriter.ExportCurves(exportCache, curves, false);

            CacheWriter.MakeSurfacesFromBreps(breps, extrusions, exportCache, null);
        }

        /// <summary>
        /// Entry method that executes transfer process
        /// </summary>
        private void ExecuteTransferSync(List<IGH_GeometricGoo> InputObjectSource,
            List<IGH_Goo> otherGoos,
            IGH_DataAccess DA)
        {
            Logger.Write("starting transfer process sync", LogLevel.Info);

            // Set on any processing, write or unexpected failure; the finally block then cancels
            // the open modification instead of finishing it.
            bool rfemProcessingError = false;

            bool exportSuccess = false;
            try
            {
                // A new client gets a binding built with 10 and 5; an existing client that isn't
                // open is closed and opened again.
                if (RfemApplication == null)
                    RfemApplication = new RfemApplicationClient(GeneralHelper.GetBinding(10, 5), Address);
                else if (RfemApplication.State != CommunicationState.Opened)
                {
                    RfemApplication.Close();
                    RfemApplication.Open();
                }

                string modelName = string.Empty;

                DA.GetData("Model Name", ref modelName);

                bool splitPolyline = true;
                DA.GetData("Split PolyLine", ref splitPolyline);

                string useTemplate = string.Empty;
                DA.GetData("Use Template", ref useTemplate);

                List<object> objects = new List<object>();

                DA.GetDataList("Settings", objects);

                objects = objects.Where(s => s is IRfemGooSetting).ToList();

                GeneralSettingGoo generalSetting = objects.FirstOrDefault(s => s is GeneralSettingGoo) as GeneralSettingGoo;

                var models = RfemApplication.model_list;
                EndpointAddress newEndPointAddress = null;

                // Template branch: the file must exist, the model name defaults to the template's
                // file name, and no open model may already carry that name.
                if (useTemplate != string.Empty)
                {
                    if (!File.Exists(useTemplate))
                    {
                        Logger.Write($"Defined template {useTemplate} does not exist.", LogLevel.Error);
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Defined template {useTemplate} does not exist.");
                        return;
                    }
                    var templateName = Path.GetFileNameWithoutExtension(useTemplate);

                    if (string.IsNullOrEmpty(modelName))
                    {
                        modelName = templateName;
                        Logger.Write($"Model name parameter is empty therefore template file name {templateName} is used as name of model", LogLevel.Info);
                    }

                    if (models.Contains(modelName))
                    {
                        Logger.Write($"Please close model {templateName} in application. You cannot have opened model with same name as template name.", LogLevel.Error);
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Please close model {templateName} in application. You cannot have opened model with same name as template name.");
                        return;
                    }

                    // The service returns an endpoint string for the new model, which becomes the
                    // address of the model client.
                    newEndPointAddress = new EndpointAddress(RfemApplication.new_model_from_template(modelName, useTemplate));
                }
                else
                {
                    // Without a template, an empty name uses the active model if any model is
                    // open; a name is searched in the open model list.
                    if (string.IsNullOrEmpty(modelName))
                    {
                        if (models.Any())
                        {
                            try
                            {
                                newEndPointAddress = new EndpointAddress(RfemApplication.active_model);
                                Logger.Write($"Actual model is used for export", LogLevel.Info);
                            }
                            catch (Exception e)
                            {
                                Logger.Write($"Error: {e.Message}", LogLevel.Error);
                                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
                                return;
                            }
                        }
                        else
                        {
                            Logger.Write($"No model is open.", LogLevel.Error);
                            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"No model is open.");
                            return;
                        }
                    }
                    else
                    {
                        // For example, with open models ["A", "B"] and the name "B", the index is
                        // 1 and get_model(1) supplies the endpoint; an unknown name creates a new
                        // model instead.
                        int modelIndex = Array.IndexOf(models, modelName);
                        if (modelIndex == -1)
                        {
                            newEndPointAddress = new EndpointAddress(RfemApplication.new_model(modelName));
                            Logger.Write($"Model with name {modelName} is created", LogLevel.Info);
                        }
                        else
                        {
                            newEndPointAddress = new EndpointAddress(RfemApplication.get_model(modelIndex));
                            Logger.Write($"Model with name {modelName} is used", LogLevel.Info);
                        }
                    }
                }

                // The binding's first argument comes from the general setting's
                // ConnectionTimeMinutes when one is supplied, otherwise it is 10.
                if (RfemModel == null)
                {
                    BasicHttpBinding binding = null;

                    if (generalSetting != null)
                    {
                        binding = GeneralHelper.GetBinding(generalSetting.ConnectionTimeMinutes, 5);
                    }
                    else
                    {
                        binding = GeneralHelper.GetBinding(10, 5);
                    }

                    RfemModel = new RfemModelClient(binding, newEndPointAddress);
                }
                else if (RfemModel.State != CommunicationState.Opened)
                {
                    RfemModel.Close();
                    RfemModel.Open();
                }

                ZennefenUnlocker.Unlock(RfemModel, new Guid("00000000-0000-0000-0000-000000000000"), "Rhino | Grasshopper");

                var model_settings = RfemModel.get_model_settings_and_options();
                // Clamps the meter tolerance to the range from 0.000001 to 0.049999 before sending
                // it; for example, 0.1 m becomes 0.049999 and 0 becomes 0.000001. The clamped
                // value is stored back into the static field, so the node comparer below uses it
                // too.
                if (meterTolerance < 0.000001 || meterTolerance >= 0.05)
                {
                    double alteredTolerance = 0.000001;
                    if (meterTolerance >= 0.05)
                    {
                        alteredTolerance = 0.049999;
                    }
                    Logger.Write($"Meter tolerance altered to write to RFEM from {meterTolerance}, to {alteredTolerance}", LogLevel.Info);
                    meterTolerance = alteredTolerance;
                }
                model_settings.tolerance_for_nodes = meterTolerance;
                model_settings.tolerance_for_lines = meterTolerance;

                // Only the modification label depends on whether setting goos were given; the node
                // and line tolerances are written in either case.
                bool updateModelSettings = objects.Any();

                try
                {
                    if (updateModelSettings)
                    {
                        RfemModel.begin_modification("Write settings and tolerance for model from Grasshopper");
                    }
                    else
                    {
                        RfemModel.begin_modification("Write tolerance for model from Grasshopper");
                    }
                    
                    RfemModel.set_model_settings_and_options(model_settings);

                    var meshSetting = objects.FirstOrDefault(s => s is MeshSettingGoo) as MeshSettingGoo;

                    if (meshSetting != null)
                    {
                        // The current mesh settings are read, edited and written back; the wind
                        // simulation config is cleared before the write.
                        var rootMesh = RfemModel.get_mesh_settings();
                        rootMesh.windSimulationMeshConfig = null;
                        rootMesh.general_maximum_distance_between_node_and_line = meshSetting.Distance;
                        rootMesh.general_target_length_of_fe = meshSetting.Length;
                        DynamicWsPropertiesHelper.ProcessSettings(rootMesh, meshSetting.WsPropertiesString);
                        RfemModel.set_mesh_settings(rootMesh);
                    }

                    if (generalSetting != null)
                    {
                        DynamicWsPropertiesHelper.ProcessGeneralSettings(RfemModel, generalSetting.WsPropertiesString);
                    }

                }
                catch (Exception ex)
                {
                    Logger.Write($"Error: {ex.Message}", LogLevel.Error);
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                    RfemModel.cancel_modification();
                }
                finally
                {
                    try
                    {
                        RfemModel.finish_modification();
                    }
                    catch (Exception ex)
                    {
                        Logger.Write($"Error: {ex.Message}", LogLevel.Error);
                        exportSuccess = false;
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                    }
                }

                Stopwatch sw = new Stopwatch();
                sw.Start();

                // Second modification; the outer finally block finishes it, or cancels it when
                // rfemProcessingError is set.
                RfemModel.begin_modification("Create RFEM Model Objects Using Grasshopper");

                RfemWsCache exportCache = new RfemWsCache
                {
                    Nodes = new HashSet<Node>(new NodesEqualityComparer(meterTolerance)),
                    SplitPolyline = splitPolyline,
                };
                GooCache rfemGooCache = new GooCache();
                rfemGooCache.CategorizeGoos(otherGoos);
                // Goo-supplied geometry and points get the same scale-then-flip as the plain
                // geometry, so both sources land in one coordinate frame.
                rfemGooCache.TransformGeometry = i =>
                {
                    var duplicated = i.Duplicate();
                    duplicated.Transform(scaleTransform);
                    if (useFlipZAxis)
                    {
                        duplicated.Transform(transformFlipZAxis);
                    }
                    return duplicated;
                };
                rfemGooCache.TransformPoint = point =>
                {
                    Point3d duplicated = new Point3d(point);
                    duplicated.Transform(scaleTransform);
                    if (useFlipZAxis)
                    {
                        duplicated.Transform(transformFlipZAxis);
                    }
                    return duplicated;
                };
                rfemGooCache.exportCache = exportCache;

                // Overwrite clears the model only when data is actually written; together with the
                // data-only option it just warns.
                if (deleteAllNotConnect)
                {
                    if (onlyGetGooCache)
                    {
                        Logger.Write("don't use together kick-out and delete", LogLevel.Warning);
                    }
                    else
                    {
                        RfemModel.delete_all();
                    }
                }

                // When Overwrite is off, existing object numbers are read so new objects can be
                // numbered after them; with Overwrite on, this step is skipped even if nothing was
                // deleted.
                if (!deleteAllNotConnect)
                {
                    rfemGooCache.EvaluateGetMaximumNumbers(RfemModel);
                    var nodeNumbers = RfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_NODE, 0);
                    if (nodeNumbers.Length > 0)
                    {
                        rfemGooCache.MaxNodeNumber = nodeNumbers.Max();
                        if (utilizeNodes)
                        {
                            // With Utilize Nodes, every existing node is added to the node set
                            // under its own number, so later geometry can reuse it through the
                            // set's comparer.
                            var nodes = nodeNumbers.Select(no => RfemModel.get_node(no)).ToList();
                            var duplicateNodes = false;
                            nodes.ForEach(node => duplicateNodes |= !exportCache.Nodes.Add(new Node() { No = node.no, X = node.global_coordinate_1, Y = node.global_coordinate_2, Z = node.global_coordinate_3 }));
                        }
                    }
                }

                // The goo write process runs on a worker thread while this thread polls it once
                // per second for up to 2400 seconds, about 40 minutes.
                Task t = Task.Run(() =>
                {
                    rfemGooCache.RunWriteProcess();
                });

                int resetCount = 0;
                for (int i = 0; i < 2400; i++)
                {
                    resetCount++;
                    // resetCount reaches 31 before the check fires, so a cheap material-number
                    // request goes over the model connection about every 31 seconds while waiting.
                    if (resetCount > 30)
                    {
                        RfemModel.get_all_object_numbers(object_types.E_OBJECT_TYPE_MATERIAL, 0);
                        resetCount = 0;
                    }
                    if (t.IsCompleted)
                    {
                        break;
                    }
                    Thread.Sleep(1000);
                }
                // After the wait runs out, the method logs an error and returns; the finally block
                // still runs.
                if (!t.IsCompleted)
                {
                    Logger.Write("Processing issue: processing cache task did not complete.", LogLevel.Error);
                    return;
                }

                sw.Stop();

                var ts = sw.Elapsed;
                Logger.Write($"Elapsed time for preparation in Grasshopper {ts.Hours}:{ts.Minutes}:{ts.Seconds}.{ts.Milliseconds / 10}", LogLevel.Warning);

                // Only the first processing warning is reported, and any warning stops the
                // transfer and marks it as failed.
                if (rfemGooCache.ProcessingExportWarnings.Any())
                {
                    var warningMessage = $"Processing issue: {rfemGooCache.ProcessingExportWarnings.First()}";
                    Logger.Write(warningMessage, LogLevel.Warning);
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, warningMessage);
                    rfemProcessingError = true;
                    return;
                }

                // Plain geometry is added after the goo process has finished, into the same cache
                // and node set.
                if (InputObjectSource.Any())
                {
                    MakeCacheFromInput(InputObjectSource, exportCache);
                }

                //Set Default values before writing
                exportCache.list_member.ForEach(m =>
                {
                    // Every member is set to free cross-section alignment, even if a goo already
                    // gave one.
                    m.cross_section_alignment = member_cross_section_alignment.E_MEMBER_CROSS_SECTION_ALIGNMENT_FREE;
                    m.cross_section_alignmentSpecified = true;
                });
                exportCache.Surfaces.ForEach(s =>
                {
                    // Surfaces keep a type the goos specified; only unspecified ones become
                    // standard.
                    if (!s.typeSpecified)
                    {
                        s.type = surface_type.E_SURFACE_TYPE_STANDARD;
                        s.typeSpecified = true;
                    }
                });
                exportCache.list_member_eccentricity.ForEach(m =>
                {
                    // Every eccentricity is switched to absolute specification.
                    m.specification_type = member_eccentricity_specification_type.E_MEMBER_ECCENTRICITY_SPECIFICAION_TYPE_ABSOLUTE;
                    m.specification_typeSpecified = true;
                });
                // Sub-items are renumbered from 1 in list order; for example, items numbered 5, 9
                // and 2 become 1, 2 and 3. The same step follows for surface load parameters,
                // material temperatures and free polygon load locations.
                exportCache.list_load_combination.ForEach(c =>
                {
                    int itemIndex = 0;
                    var items = c.items.ToList();
                    items.ForEach(i => i.no = ++itemIndex);
                    c.items = items.ToArray();
                });
                exportCache.list_surface_load.ForEach(c =>
                {
                    int itemIndex = 0;
                    var items = c.varying_load_parameters.ToList();
                    items.ForEach(i => i.no = ++itemIndex);
                    c.varying_load_parameters = items.ToArray();
                });
                exportCache.list_material.ForEach(m =>
                {
                    int itemIndex = 0;
                    var items = m.temperature.ToList();
                    items.ForEach(i => i.no = ++itemIndex);
                    m.temperature = items.ToArray();
                });
                exportCache.list_free_polygon_load.ForEach(p =>
                {
                    int itemIndex = 0;
                    var items = p.load_location.ToList();
                    items.ForEach(i => i.no = ++itemIndex);
                    p.load_location = items.ToArray();
                });

                // Nodes are converted with GetWsNodeAsGlobal for the data output and with
                // GetWsNode for writing.
                if (onlyGetGooCache)
                {
                    exportCache.list_node = exportCache.Nodes.Select(n => n.GetWsNodeAsGlobal()).ToList();
                }
                else
                {
                    exportCache.list_node = exportCache.Nodes.Select(n => n.GetWsNode()).ToList();
                }

                // The output lists are taken from the cache's working collections just before the
                // write or mapping.
                exportCache.list_line = exportCache.Lines.Select(li => li.line).ToList();
                exportCache.list_surface = exportCache.Surfaces;
                exportCache.list_opening = exportCache.Openings;

                if (!onlyGetGooCache)
                {
                    sw.Reset();
                    sw.Start();
                    // WriteToWebServices reports success as a bool; on false its WriteError text
                    // is logged and shown, and the flag makes the finally block cancel the
                    // modification.
                    exportSuccess = exportCache.WriteToWebServices(RfemModel);
                    sw.Stop();
                    ts = sw.Elapsed;
                    Logger.Write($"Elapsed time for writing from Grasshopper to RFEM {ts.Hours}:{ts.Minutes}:{ts.Seconds}.{ts.Milliseconds / 10}", LogLevel.Warning);
                    if (!exportSuccess)
                    {
                        Logger.Write(exportCache.WriteError, LogLevel.Error);
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exportCache.WriteError);
                        rfemProcessingError = true;
                    }
                }
                else
                {
                    // In data-only mode nothing is written; the cache is mapped into a new
                    // GooCache and sent to the data package output.
                    GooCache exportGooCache = new GooCache();
                    UtilitiesHelper.MapToGooCache(exportCache, exportGooCache);
                    DA.SetData("RFEM Data", exportGooCache);
                }
            }
            catch (Exception ex)
            {
                rfemProcessingError = true;

                Logger.Write($"Error: {ex.Message}", LogLevel.Error);
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
            }
            finally
            {
                // Finish or cancel runs only on an open model channel; when the client was never
                // created, this check is skipped.
                if (RfemModel?.State == CommunicationState.Opened)
                {
                    if (rfemProcessingError)
                    {
                        RfemModel.cancel_modification();
                    }
                    else
                    {
                        try
                        {
                            RfemModel.finish_modification();
                        }
                        catch (Exception ex)
                        {
                            Logger.Write($"Error: {ex.Message}", LogLevel.Error);
                            exportSuccess = false;
                            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                        }
                    }
                }
                // Output 2 receives the success flag on every path; it stays false for early
                // returns and data-only runs.
                DA.SetData(2, exportSuccess);
                // Both clients are closed and cleared, so the next solve connects again from
                // scratch.
                RfemModel?.close_connection();
                RfemModel = null;
                RfemApplication?.Close();
                RfemApplication = null;
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Stores only the latest message and level, so a later call replaces an earlier one and
        /// the last reported problem is the one left.
        /// </summary>
        private void AddRuntimeMessage(GH_RuntimeMessageLevel level, string message)
        {
            ComponentMessage = message;
            MessageLevel = level;
        }
    }
}
