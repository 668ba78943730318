/*
 * Converts an OpenModel into a SourceModelPhysical. It builds a converter context over a shared
 * converter provider, hands that context to a SourceModelPhysicalConverter, and then applies
 * generated naming to the result. The provider and the weld and cut converters come from one
 * factory call in the constructor, so every Convert call reuses them. Each Convert call replaces
 * the stored context, and GetProcessedItemsMap reads from the latest one, so it is valid only
 * after a Convert call and reflects only that call.
 */
using SyneLin.OpenModel;
using PrideZa.DataModel;
using PrideZa.DataModel.Converters;
using PrideZa.DataModel.Converters.OpenModel.Diagnostics;
using PrideZa.DataModel.Converters.Source;
using System.Diagnostics.CodeAnalysis;
using PrideZa.DataModel.Converters.Source.Physical;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Geometric;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Converters.Source.Diagnostics.Physical;
using System;
using PrideZa.DataModel.Converters.Source.Diagnostics;

namespace PrideZa.DataModel.Converters.OpenModel
{
    /// <summary>
    /// Represents converter of open model to SourceModelPhysical of CheckModel.
    /// Converts elements, primitives and manufacturing processes.
    /// </summary>
    public class OpenModelToPhysicalModelExporter : IOpenModelToPhysicalModelExporter
    {
        IIdeaImportLogger _exporterLogger;

        /// <summary>
        /// Null until the first Convert call, then overwritten on every call, so its map never
        /// accumulates items across conversions.
        /// </summary>
        ConverterContext<SyneLin.OpenModel.OpenElementId, DataModel.Entity, ItemKey, SyneLin.OpenModel.OpenModel> _converterContext;


        SourceModelPhysicalConverter _iomToPhysicalConverter;

        ConverterProvider<SyneLin.OpenModel.OpenElementId, DataModel.Entity> _PhysicalConverterProvider;
        

        public OpenModelToPhysicalModelExporter(IIdeaImportLogger exporterLogger)
        {
            _exporterLogger = exporterLogger;
            // The weld and cut converters given to SourceModelPhysicalConverter come from the same
            // factory result as the provider stored below, so all three are built together with
            // the same logger.
            var pcs = PrideZa.DataModel.Converters.Source.IomToPhysicalConvProviderFactory.Create(exporterLogger);
            _iomToPhysicalConverter = new SourceModelPhysicalConverter(exporterLogger, pcs.WeldConverter, pcs.CutConverter);
            _PhysicalConverterProvider = pcs.Provider;
        }

        /// <inheritdoc/>
        public SourceModelPhysical Convert(SyneLin.OpenModel.OpenModel openModel, IRepository repository)
        {
            // This overload uses no id override resolver and no conversion notes.
            return Convert(openModel, repository, null, null);
        }

        /// <inheritdoc/>
        public SourceModelPhysical Convert(SyneLin.OpenModel.OpenModel openModel, DataModel.IRepository repository, Func<DataModel.Entity, SyneLin.OpenModel.OpenElementId, Guid?>? idOverrideResolver, ConversionNotes? notes = null)
        {
            try
            {
                // Items are keyed by the runtime type of the OpenModel element plus its Id. For
                // example, two elements of different types that both have Id 1 get two separate
                // keys.
                _converterContext = new(_PhysicalConverterProvider, repository, iop => new ItemKey(iop.GetType(), iop.Id), openModel, default, idOverrideResolver, notes);
                SourceModelPhysical physicalModel = _iomToPhysicalConverter.Convert(_converterContext, openModel);
                // Naming returns the model that is used from here on, so the logged counts and the
                // returned model are those after naming.
                physicalModel = PhysicalGeneratedNaming.Apply(physicalModel);
                _exporterLogger.ExportSucceeded(physicalModel.Members.Count, physicalModel.ManufacturingComponents.Count);

                return physicalModel;
            }
            catch (Exception ex) 
            {
                // The exception is logged and rethrown. A context assigned before the failure is
                // left in place, so GetProcessedItemsMap still returns whatever that context
                // recorded.
                _exporterLogger.ExportFailed(ex);
                throw ;
            }
        }

        /// <inheritdoc/>
        public SourceModelPhysical Convert(SyneLin.OpenModel.OpenModel openModel, DataModel.DataModelRoot dataModel)
        {
            return Convert(openModel, dataModel.GetRepository());
        }

        /// <inheritdoc/>
        public IReadOnlyDictionary<ItemKey, ConverterContext<
                SyneLin.OpenModel.OpenElementId,
                DataModel.Entity,
                 ItemKey,
                SyneLin.OpenModel.OpenModel>.ConvertedPair>
            GetProcessedItemsMap()
        {
            if (_converterContext == null)
            {
                throw new InvalidOperationException("Converter context is not initialized. Call Convert first.");
            }
            return _converterContext.GetProcessedItemsMap();
        }




    }

}
