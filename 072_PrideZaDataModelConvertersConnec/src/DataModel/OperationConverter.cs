/*
 * Single public entry point for turning one operation into a command record. It fills in defaults
 * for the optional arguments, builds an OperationConverterFactory, lets it choose the converter
 * for the operation and returns that converter's record.
 */
using System;
using System.Collections.Generic;
using PrideZa.DataModel.Connection.Operations;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
    public sealed class OperationConverter
    {
        public OpCommandData Convert(Operation operation, int operationId,
                                     IDictionary<Guid, int> memberIdMap,
                                     IDictionary<Guid, int> operationIdMap = null,
                                     LibraryDataMock library = null,
                                     IDataContractMaterialProvider materialProvider = null,
                                     IDataContractCrossSectionProvider crossSectionProvider = null,
                                     IDictionary<Guid, int> workPlaneIdMap = null)
        {
            // A null library is replaced by a new LibraryDataMock, which also serves as the
            // material and cross-section provider when those are null.
            LibraryDataMock lib = library ?? new LibraryDataMock();
            IDataContractMaterialProvider effectiveMaterialProvider = materialProvider ?? lib;
            IDataContractCrossSectionProvider effectiveCrossSectionProvider = crossSectionProvider ?? lib;

            // Null work-plane and operation maps become empty dictionaries, while memberIdMap is
            // passed on as given.
            OperationConverterFactory factory = new OperationConverterFactory(
                memberIdMap,
                workPlaneIdMap ?? new Dictionary<Guid, int>(),
                operationIdMap ?? new Dictionary<Guid, int>(),
                effectiveMaterialProvider,
                lib,
                effectiveCrossSectionProvider);

            IOperationConverter converter = factory.Create(operation);
            return converter.Convert(operationId);
        }
    }
}
