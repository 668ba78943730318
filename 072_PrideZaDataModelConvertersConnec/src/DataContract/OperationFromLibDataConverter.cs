/*
 * Converts a single command outside a full connection conversion, filling any missing map with a
 * fresh empty dictionary and any missing provider with one shared LibraryDataMock.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;


namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	public sealed class OperationFromLibDataConverter
	{
		public Operation Convert(
			OpCommandData opCommand,
			IDictionary<int, MemberBase> memberMap,
			IDictionary<int, WorkPlaneOperation> workPlaneMap = null,
			IDictionary<int, Operation> operationMap = null,
			IModelMaterialProvider materialProvider = null,
			IModelFastenerProvider fastenerProvider = null,
			IModelCrossSectionProvider crossSectionProvider = null)
		{
			// One mock serves every missing provider, while supplied providers are kept; a caller
			// passing only a material provider gets the mock for fasteners and cross-sections.
			var mock = materialProvider == null || fastenerProvider == null || crossSectionProvider == null
				? new LibraryDataMock()
				: null;

			var converterFactory = new OperationConverterFactory(
				memberMap,
				workPlaneMap ?? new Dictionary<int, WorkPlaneOperation>(),
				operationMap ?? new Dictionary<int, Operation>(),
				materialProvider ?? mock,
				fastenerProvider ?? mock,
				crossSectionProvider ?? mock,
				ReadOnlyDictionary<Guid, PrideZa.DataModel.CrossSections.CrossSection>.Empty);

			return converterFactory.Create(opCommand).Convert();
		}
	}
}
