/*
 * Builds a plate cut command record from a plate cut operation. Each instance holds one operation
 * plus the id maps that turn referenced objects into composite targets. Convert copies the shared
 * cut-plate defaults and writes the plate to cut and the cutting object. It then writes the
 * method, remaining part and offset, and lets the weld converter add the weld. The two private
 * mappings translate model enums and throw for values they do not handle.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

/// <summary>
/// Converts PlateCutOperation to OpCommandData
/// </summary>
internal class PlateCutOperationConverter : IOperationConverter
{
	private readonly PlateCutOperation _operation;
	private readonly IDictionary<Guid, int> _memberIdMap;
	private readonly IDictionary<Guid, int> _workPlaneIdMap;
	private readonly IDictionary<Guid, int> _operationIdMap;
	private readonly IDataContractMaterialProvider _materialProvider;

	/// <summary>
	/// Shared by all instances. The factory builds a CutPlateCmd2 with an EmptyContextProvider, and
	/// each Convert works on Defaults.Copy().
	/// </summary>
	private static readonly CommandDefaults Defaults = new(
		static () => new CutPlateCmd2(new EmptyContextProvider()));

	public PlateCutOperationConverter(
		PlateCutOperation operation,
		IDictionary<Guid, int> memberIdMap,
		IDictionary<Guid, int> workPlaneIdMap,
		IDictionary<Guid, int> operationIdMap,
		IDataContractMaterialProvider materialProvider)
	{
		_operation = operation;
		_memberIdMap = memberIdMap;
		_workPlaneIdMap = workPlaneIdMap;
		_operationIdMap = operationIdMap;
		_materialProvider = materialProvider;
	}

	public OpCommandData Convert(int operationId)
	{
		// Unlike the pin grid converter, this record does not set an Imported flag.
		var opData = new OpCommandData
		{
			Id = operationId,
			Data = Defaults.Copy(),
			CommandId = ConnectionCmdTypes.CutPlateCommand2Guid,
			Name = _operation.Name,
			IsActive = _operation.IsActive
		};

		var libData = opData.Data;

		// Set modified object (the plate to be cut)
		libData.WriteObject(
			1,
			OperationTargetHelper.ToComposite(_operation.ModifiedObject, _memberIdMap, _workPlaneIdMap, _operationIdMap));

		// Set cut by object (member, work plane or operation)
		libData.WriteObject(
			2,
			OperationTargetHelper.ToComposite(_operation.CutBy, _memberIdMap, _workPlaneIdMap, _operationIdMap));

		// Set cutting method
		libData.WriteEnum(3, ConvertCuttingMethod(_operation.CuttingMethod));

		// Set remaining part
		libData.WriteEnum(4, ConvertRemainingPart(_operation.RemainingPart));

		// Set offset
		libData.WriteDouble(5, _operation.Offset);

		// Set weld properties
		WeldDataConverter.ConvertToLibData(_operation.Weld, libData, _materialProvider);

		return opData;
	}

	/// <summary>
	/// Rectangular maps to Rectangular, Perpendicular to Perpedicular, Angular to ByArbitraryLine
	/// and TwoPoints to ByTwoPoints. Any other value throws, by which point Convert has already
	/// written the modified and cut-by targets.
	/// </summary>
	private static CutMethod ConvertCuttingMethod(CuttingMethod cuttingMethod)
	{
		return cuttingMethod switch
		{
			CuttingMethod.Rectangular => CutMethod.Rectangular,
			CuttingMethod.Perpendicular => CutMethod.Perpedicular,
			CuttingMethod.Angular => CutMethod.ByArbitraryLine,
			CuttingMethod.TwoPoints => CutMethod.ByTwoPoints,
			_ => throw new ArgumentOutOfRangeException(nameof(cuttingMethod))
		};
	}

	/// <summary>
	/// Each plate side maps to the code of the same name. Any other value throws, leaving the
	/// targets and the cutting method already written.
	/// </summary>
	private static PlateSideCode ConvertRemainingPart(PlateSide plateSide)
	{
		return plateSide switch
		{
			PlateSide.Both => PlateSideCode.Both,
			PlateSide.Left => PlateSideCode.Left,
			PlateSide.Right => PlateSideCode.Right,
			PlateSide.Line => PlateSideCode.Line,
			PlateSide.Rectangular => PlateSideCode.Rectangular,
			_ => throw new ArgumentOutOfRangeException(nameof(plateSide))
		};
	}
}
