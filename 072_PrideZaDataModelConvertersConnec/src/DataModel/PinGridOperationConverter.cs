/*
 * Turns a pin grid operation into a fastener grid command record. It seeds the record from the
 * fastener grid defaults and marks it as imported. Separate converters then write the connected
 * items, pin grid, pin editor and coordinate system into the same data object. The id maps and the
 * fastener provider are only stored here and handed on to those converters.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.FastenerGeometries;
using Operations = PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class PinGridOperationConverter : IOperationConverter
{
	private readonly Operations.PinGridOperation _pinGridOperation;
	private readonly IDictionary<Guid, int> _memberIdMap;
	private readonly IDictionary<Guid, int> _workPlaneIdMap;
	private readonly IDictionary<Guid, int> _operationIdMap;
	private readonly IDataContractFastenerProvider _fastenerProvider;

	public PinGridOperationConverter(
		Operations.PinGridOperation pinGridOperation,
		IDictionary<Guid, int> memberIdMap,
		IDictionary<Guid, int> workPlaneIdMap,
		IDictionary<Guid, int> operationIdMap,
		IDataContractFastenerProvider fastenerProvider)
	{
		_pinGridOperation = pinGridOperation;
		_memberIdMap = memberIdMap;
		_workPlaneIdMap = workPlaneIdMap;
		_operationIdMap = operationIdMap;
		_fastenerProvider = fastenerProvider;
	}

	public OpCommandData Convert(int operationId)
	{
		// Data is the result of CommandDefaults.FastenerGrid.Copy(), cast to LibItemData. Every
		// write below goes into that object, which is also the payload of the returned record.
		var opData = new OpCommandData
		{
			Id = operationId,
			Data = (LibItemData)CommandDefaults.FastenerGrid.Copy(),
			CommandId = SyneLin.Connections.ConnectionCmdTypes.FastenerGridCommandGuid,
			Name = _pinGridOperation.Name,
			IsActive = _pinGridOperation.IsActive,
			Imported = true
		};

		var data = opData.Data;

		// Marks the data as adding a pin grid before any helper converter writes its part.
		data.WriteEnum(10000, Fastener.AddPinGrid);

		// Connected object
		ConnectedItemsConverter.ConvertToLibData(_pinGridOperation.ConnectedItems, data, _memberIdMap, _workPlaneIdMap, _operationIdMap);

		// Pin grid
		PinGridConverter.ConvertToLibData(_pinGridOperation.PinGrid, data, _fastenerProvider);

		// Pin editor
		FastenerEditorConverter.ConvertPinEditorToLibData(_pinGridOperation.PinGrid, data);

		// local coordinate system
		LocalCoordinateSystemConverter.WriteDefinedBy(
			_pinGridOperation.DefinedBy, _pinGridOperation.CoordinateSystem, data);

		return opData;
	}
}
