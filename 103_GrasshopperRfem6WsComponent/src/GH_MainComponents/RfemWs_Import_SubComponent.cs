/*
 * Runs the import once the Run input is true. It picks the object kinds to read, connects to the
 * application service, and resolves either the named model or the active one. It then reads into
 * an RfemWsCache, maps that into a GooCache, and scales and optionally flips the node points
 * before outputting them. The connections are closed, and the log is optionally returned, in a
 * finally block, so these steps also happen after early returns and errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Grasshopper.Kernel;
using GrasshopperRfem6WsComponent.GH_MainComponents.Helpers;
using GrasshopperRfem6WsComponent.GH_RfemFilter;
using Rhino;
using Rhino.Geometry;
using RhinoZennefenPlugin;
using Zennefen.WS.Rfem6.Application;
using Zennefen.WS.Rfem6.Model;

namespace GrasshopperRfem6WsComponent.GH_MainComponents
{
    /// <summary>
    /// The reading half of the import: connects to the program like the export does, reads the
    /// selected object kinds of the named (or active) model into an RFEM Data package and brings
    /// its points from meters into the chosen units, with the same Z flip as the export.
    /// </summary>
    public partial class RfemWs_Import_SubComponent
    {
        /// <summary>
        /// Errors are reported through msg/level and the Successful Import output rather than
        /// thrown.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = string.Empty;
            level = GH_RuntimeMessageLevel.Blank;

            bool run = false;
            // Without a true Run input, nothing connects and no output is set.
            if (!DA.GetData("Run", ref run) || !run)
            {
                return;
            }

            // Every kind is read only when its selection input is true; "Load Objects" selects all
            // load-related kinds at once.
            Dictionary<string, bool> allowedObjects = UtilitiesHelper.ObjectsPluralNames.ToDictionary(n => n, n => false);
            // Every plural name starts false, and only the basic kinds have their own boolean
            // inputs; a missing input leaves its kind false.
            foreach (string name in UtilitiesHelper.ObjectsPluralNamesBasic)
            {
                bool selected = false;
                DA.GetData(name, ref selected);
                allowedObjects[name] = selected;
            }
            bool loadObjects = false;
            DA.GetData("Load Objects", ref loadObjects);
            // Load kinds have no inputs of their own: "Load Objects" switches them all on, and
            // otherwise they stay false.
            if (loadObjects)
            {
                foreach (string name in UtilitiesHelper.ObjectsPluralNamesLoads)
                    allowedObjects[name] = true;
            }

            int units = (int)UnitSystem.Meters;
            DA.GetData("Units", ref units);
            // The integer input is cast through byte to UnitSystem, with Meters as the fallback
            // when no value is given.
            UnitSystem unitSystem = (UnitSystem)(byte)units;
            DA.GetData("Flip Z Axis", ref useFlipZAxis);

            string wsAddress = string.Empty;
            DA.GetData("Ws Address", ref wsAddress);
            if (!string.IsNullOrEmpty(wsAddress))
            {
                Address = new EndpointAddress("http://" + wsAddress);
            }

            List<object> filterInputs = new List<object>();
            DA.GetDataList("Filters", filterInputs);
            // Only RFEM filter goos with a non-null value count; any other input is dropped
            // silently.
            List<RfemFilter> filters = filterInputs.OfType<Goo_RfemFilter>().Select(f => f.Value).Where(f => f != null).ToList();

            string modelName = string.Empty;
            DA.GetData("Model Name", ref modelName);
            bool readLog = false;
            DA.GetData("Read log", ref readLog);
            int timeout = 10;
            DA.GetData("Timeout", ref timeout);

            bool importSuccess = false;
            try
            {
                RfemApplication = new RfemApplicationClient(GeneralHelper.GetBinding(timeout, 5), Address);
                string[] models = RfemApplication.model_list;
                string modelAddress;
                // With no model name, the active model is used, but only after checking that some
                // model is open.
                if (string.IsNullOrEmpty(modelName))
                {
                    if (!models.Any())
                    {
                        msg = "No model is open.";
                        level = GH_RuntimeMessageLevel.Error;
                        Logger.Write(msg, LogLevel.Error);
                        return;
                    }
                    modelAddress = RfemApplication.active_model;
                }
                else
                {
                    // The name must match a listed model exactly; its index in model_list is then
                    // used to ask for that model's address.
                    int modelIndex = Array.IndexOf(models, modelName);
                    if (modelIndex == -1)
                    {
                        msg = $"Model with name {modelName} is not opened.";
                        level = GH_RuntimeMessageLevel.Error;
                        Logger.Write(msg, LogLevel.Error);
                        return;
                    }
                    modelAddress = RfemApplication.get_model(modelIndex);
                }

                RfemModel = new RfemModelClient(GeneralHelper.GetBinding(timeout, 5), new EndpointAddress(modelAddress));
                Logger.Write($"Reading model {modelAddress}", LogLevel.Info);

                RfemWsCache importCache = new RfemWsCache();
                // A failed read returns its ReadError; the finally block still reports the import
                // as unsuccessful.
                if (!importCache.ReadFromWebServices(RfemModel, allowedObjects, filters))
                {
                    msg = importCache.ReadError;
                    level = GH_RuntimeMessageLevel.Error;
                    Logger.Write(msg, LogLevel.Error);
                    return;
                }

                GooCache gooCache = new GooCache();
                UtilitiesHelper.MapToGooCache(importCache, gooCache);

                // The model is in meters; points come out in the chosen units and, like the
                // export, flipped after scaling.
                Transform toUnits = Transform.Scale(new Point3d(), RhinoMath.UnitScale(UnitSystem.Meters, unitSystem));
                Func<Point3d, Point3d> transformPoint = p =>
                {
                    Point3d point = new Point3d(p);
                    point.Transform(toUnits);
                    if (useFlipZAxis)
                    {
                        point.Transform(transformFlipZAxis);
                    }
                    return point;
                };
                // Only node points are converted here, and each is marked as specified.
                gooCache.Nodes.ForEach(n => { n.point3d = transformPoint(n.point3d); n.point3dSpecified = true; });

                DA.SetData("RFEM Data", gooCache);
                importSuccess = true;
                Logger.Write($"Import finished: {gooCache.Nodes.Count} nodes, {gooCache.Lines.Count} lines, {gooCache.Members.Count} members.", LogLevel.Info);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                level = GH_RuntimeMessageLevel.Error;
                Logger.Write($"Error: {ex.Message}", LogLevel.Error);
            }
            finally
            {
                DA.SetData("Successful Import", importSuccess);
                // Runs on success, on early return and after an exception, so the clients are
                // always closed and cleared.
                RfemModel?.close_connection();
                RfemModel = null;
                RfemApplication?.close_connection();
                RfemApplication = null;

                if (readLog)
                {
                    string path = Logger.Instance.GetCurrentLogPath();
                    // The log is finished before its file is read, and its text is output only if
                    // that file exists.
                    Logger.Instance.FinishLog();
                    if (File.Exists(path))
                    {
                        DA.SetData("Log", File.ReadAllText(path));
                    }
                }
            }
        }
    }
}
