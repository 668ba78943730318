/*
 * Builds a CheckModel from an OpenModel in stages. The analytical and physical exporters write
 * into the same repository, and the geometric model is then derived from the physical model.
 * Mapping tables then link geometric entities to physical and analytical ones and to the OpenModel
 * connection points. All conversions and the final repository update run inside one transaction on
 * the data model, so the CheckModel is stored only when the commit is reached. The logger hears
 * when the export starts, and then either success with member and connection counts or the
 * exception that ended it.
 */
using SyneLin.OpenModel;
using PrideZa.DataModel;
using PrideZa.DataModel.Checkbot;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Geometric;
using PrideZa.DataModel.Converters.OpenModel.Diagnostics;
using PrideZa.DataModel.Converters.OpenModel.GeometricToIom;
using PrideZa.DataModel.Converters.Source;
using PrideZa.DataModel.Converters.Source.Physical;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Geometric.Entities;
using PrideZa.DataModel.Source.Analytical;
using PrideZa.DataModel.Source.Physical;


#pragma warning disable CA1303 // Do not pass literals as localized parameters

namespace PrideZa.DataModel.Converters.OpenModel
{
    /// <summary>
    /// Converts SyneLin OpenModel into primary CheckModel.
    /// </summary>
    public class OpenModelToCheckModelExporter : IOpenModelToCheckModelExporter
    {     
        /// <summary>
        /// The physical exporter keeps the converter context of its last Convert call, and
        /// ConvertAsync reads that context right after converting, so the same injected instance
        /// must serve both calls.
        /// </summary>
        IOpenModelToPhysicalModelExporter _openModelToPhysicalModelExporter; 

        IOpenModelToAnalyticalModelExporter _openModelToAnalyticalModelExporter;

        ISourceModelPhysicalToGeometricModelExporter _sourceModelPhysicalToGeometricModelExporter;

        IIdeaImportLogger _exporterLogger;

        public OpenModelToCheckModelExporter(IIdeaImportLogger exporterLogger, IOpenModelToAnalyticalModelExporter openModelToAnalyticalModelExporter,
            IOpenModelToPhysicalModelExporter openModelToPhysicalModelExporter, ISourceModelPhysicalToGeometricModelExporter sourceModelPhysicalToGeometricModelExporter)
        {
            _exporterLogger = exporterLogger;
            _openModelToAnalyticalModelExporter = openModelToAnalyticalModelExporter;
            _openModelToPhysicalModelExporter = openModelToPhysicalModelExporter;
            _sourceModelPhysicalToGeometricModelExporter = sourceModelPhysicalToGeometricModelExporter;

        }

        /// <summary>
        /// Converts IomToCheckModel. To repository, sets CheckModel entity.
        /// </summary>
        /// <param name="openModel">Source SyneLin OpenModel model</param>
        /// <param name="dataModel">Destination primary DataModel</param>
        public async Task<CheckModel> ConvertAsync(SyneLin.OpenModel.OpenModel openModel, IDataModelRoot dataModel)
        {
            using (_exporterLogger.StartActivity(nameof(ConvertAsync), false))
            {
                _exporterLogger.ExportStarted();
                try
                {
                    // The check and result class collections start empty and are never filled
                    // here; the source models and maps are added later through a with expression.
                    CheckModel checkModel = new ()
                    {
                        ConnectionChecks = EntityDictionary.Create<DataModel.Geometric.Entities.Connection, ConnectionCheck>(),
                        ResultClasses = EntityList.Create<ResultClass>(),
                        CustomConversionApplications = EntityList<CustomConversionApplication>.Empty
                    };
                    IRepository repository = dataModel.GetRepository();

                    // The three exporters and the final Update all write inside this transaction;
                    // if an exception leaves the block before CommitAsync, the transaction is
                    // disposed without being committed.
                    using (ITransaction transaction = dataModel.BeginTransaction(TransactionContext.None, true))
                    {
                        SourceModelAnalytical analytical = _openModelToAnalyticalModelExporter.Convert(openModel, repository);
                        SourceModelPhysical physical = _openModelToPhysicalModelExporter.Convert(openModel, repository);
                        // The geometric model is derived from the physical model just built, not
                        // from the OpenModel, so this call must follow the physical conversion; it
                        // also returns the item and connection maps used below.
                        GeometricConversionResult cv = _sourceModelPhysicalToGeometricModelExporter.ConvertWithMaps(physical, repository);
                        GeometricModel geometric = cv.Model;

                        _openModelToAnalyticalModelExporter.GetProcessedItemsMap();
                        // This map is read from the context that the physical Convert above
                        // created; asking for it before any Convert throws
                        // InvalidOperationException.
                        IReadOnlyDictionary<ItemKey, ConverterContext<SyneLin.OpenModel.OpenElementId, DataModel.Entity, ItemKey, SyneLin.OpenModel.OpenModel>.ConvertedPair> openPhysicalMaps = _openModelToPhysicalModelExporter.GetProcessedItemsMap();
                        var geometricMaps = cv.ProcessedItems;
                        var connectionMapping = cv.ConnectionMapping;

                        var connectionPointMapping = BuildConnectionPointMapping(openModel);

                        // The geometric-to-physical map is built first because the analytical
                        // mapping factory takes it as input, and that factory also returns the
                        // physical-to-analytical map.
                        var geomToPhysicalMap = MappingGeomToPhysicalFactory.Create(geometricMaps, connectionMapping, geometric, connectionPointMapping);
                        DataModel.Checkbot.Mapping.GeometricToAnalytical.EntitiesMapping? geomToAnalyticsMap = null;
                        var (geomToAnalyticalMap, physToAnalyticsMap) = MappingGeomToAnalyticalFactory.Create(analytical, physical, geomToPhysicalMap, geomToAnalyticsMap);
                        geomToAnalyticsMap = geomToAnalyticalMap;

                        openPhysicalMaps.ToDictionary(p => p.Value, p => p.Key);

                        checkModel = checkModel with
                        {
                            PhysicalSource = physical,
                            CheckGeometry = geometric,
                            AnalyticalSource = analytical,
                            GeometricToPhysicalMap = geomToPhysicalMap,
                            GeometricToAnalyticalMap = geomToAnalyticalMap,
                            PhysicalToAnalyticalMap = physToAnalyticsMap

                        };

                        repository.Update(checkModel, true);
                        await transaction.CommitAsync();
                    }

                    _exporterLogger.ExportSucceeded(
                       checkModel.CheckGeometry.Members.Count,
                       checkModel.CheckGeometry.Connections.Count);



                    return checkModel;
                }
                catch (Exception ex)
                {
                    // Any failure from the exporters, the mapping factories, Update or the commit
                    // is logged and then rethrown with throw, which keeps the original exception
                    // and stack trace for the caller.
                    _exporterLogger.ExportFailed(ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a mapping from Point3D coordinates to OpenNode IDs for all connection points.
        /// Used to ensure GeometryBrep vertices on faces match their OpenNode IDs.
        /// </summary>
        private static IReadOnlyList<(DataModel.Common.Geometry3D.Point3D Coordinates, int OpenNodeId, int ConnectionPointId)> BuildConnectionPointMapping(SyneLin.OpenModel.OpenModel openModel)
        {
            var mapping = new List<(DataModel.Common.Geometry3D.Point3D, int, int)>(openModel.ConnectionPoint?.Count ?? 0);
            
            // When either list is null there is nothing to match, so an empty list is returned,
            // never null.
            if (openModel.ConnectionPoint == null || openModel.Point3D == null)
            {
                return mapping;
            }

            foreach (var connectionPoint in openModel.ConnectionPoint)
            {
                // A connection point without a node, or whose node id matches no Point3D, is
                // skipped, so the result can hold fewer entries than ConnectionPoint.
                if (connectionPoint.Node != null)
                {
                    // Find scans the whole Point3D list for each connection point and returns the
                    // first point with a matching Id.
                    var point3d = openModel.Point3D.Find(n => n.Id == connectionPoint.Node.Id);
                    if (point3d != null)
                    {
                        mapping.Add((new DataModel.Common.Geometry3D.Point3D(point3d.X, point3d.Y, point3d.Z), connectionPoint.Id, connectionPoint.Node.Id));
                    }
                }
            }

            return mapping;
        }
    }
}
