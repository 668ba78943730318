/*
 * Converts every command of a connection data contract through one factory in ascending Id order,
 * recording each result in the shared operation map and collecting all results into a list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;


namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	internal class OperationsConverter : IOperationsConverter
	{
		private IModelMaterialProvider _materialProvider;
		private IModelFastenerProvider _fastenerProvider;
		private IModelCrossSectionProvider _crossSectionProvider;

		public OperationsConverter(
			IModelMaterialProvider materialProvider,
			IModelFastenerProvider fastenerProvider,
			IModelCrossSectionProvider crossSectionProvider)
		{
			_materialProvider = materialProvider;
			_fastenerProvider = fastenerProvider;
			_crossSectionProvider = crossSectionProvider;
		}

		public IEnumerable<Operation> Convert(ConnectionDataContract dataContract, IDictionary<int, MemberBase> memberMap)
		{
			// Both maps start empty on each call and are shared with every converter the factory
			// creates, so nothing carries over between contracts.
			var workPlaneMap = new Dictionary<int, WorkPlaneOperation>();
			var operationMap = new Dictionary<int, Operation>();

			var converterFactory = new OperationConverterFactory(
				memberMap,
				workPlaneMap,
				operationMap,
				_materialProvider,
				_fastenerProvider,
				_crossSectionProvider,
				ReadOnlyDictionary<Guid, PrideZa.DataModel.CrossSections.CrossSection>.Empty);

			var operations = new List<Operation>();
			// Ascending Id order means that when a command is converted, every lower-Id operation
			// is already in operationMap.
			foreach (OpCommandData opCommand in dataContract.OpCommands.Values.OrderBy(c => c.Id))
			{
				Operation result = converterFactory.Create(opCommand).Convert();
				// Dictionary.Add throws if two commands share an Id, which stops the whole
				// conversion.
				operationMap.Add(opCommand.Id, result);
				operations.Add(result);
			}

			// The list is filled eagerly, so every conversion has run, or thrown, before this
			// returns.
			return operations;
		}
	}
}
