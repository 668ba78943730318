/*
 * Turns a lateral-torsional restraint operation into the engine's command record. Convert starts
 * from the restraint command's defaults and writes the supported plate as a composite target
 * resolved through the member and operation maps. It then writes position, length and
 * distribution, followed by the torsional and lateral restraint types, each with its stiffness.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Operations;
using CI.StructModel.Structure;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class LateralTorsionalRestraintOperationConverter : IOperationConverter
{
	private static readonly CommandDefaults Defaults = new CommandDefaults(() => new LateralTorsionalRestraintLibCmd(new EmptyContextProvider()));

	private LateralTorsionalRestraintOperation _operation;

	private IDictionary<Guid, int> _memberIdMap;

	private IDictionary<Guid, int> _operationIdMap;

	public LateralTorsionalRestraintOperationConverter(LateralTorsionalRestraintOperation operation, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> operationIdMap)
	{
		_operation = operation;
		_memberIdMap = memberIdMap;
		_operationIdMap = operationIdMap;
	}

	public OpCommandData Convert(int operationId)
	{
		OpCommandData opCommandData = new OpCommandData
		{
			Id = operationId,
			Data = Defaults.Copy(),
			CommandId = ConnectionCmdTypes.LateralTorsionalRestraintCommandGuid,
			Name = _operation.Name,
			IsActive = _operation.IsActive
		};
		LibItemData data = opCommandData.Data;
		data.WriteObject(1, OperationTargetHelper.ToComposite(_operation.SupportedPlate, _memberIdMap, new Dictionary<Guid, int>(), _operationIdMap));
		// FullPlateLength, XPosition and Length are all written; XPosition and Length are written
		// even when FullPlateLength is true.
		data.WriteBool(2, _operation.FullPlateLength);
		data.WriteDouble(3, _operation.XPosition);
		data.WriteDouble(4, _operation.Length);
		data.WriteEnum(5, ConvertDistribution(_operation.Distribution));
		// DiscreteSpacing is written whatever the distribution, including Continuous.
		data.WriteDouble(6, _operation.DiscreteSpacing);
		// Torsional and lateral settings share one type mapping, into slots 7 and 9, and each is
		// followed by its stiffness in the next slot.
		data.WriteEnum(7, ConvertStiffnessType(_operation.TorsionalRestraintType));
		data.WriteDouble(8, _operation.TorsionalRestraintStiffness);
		data.WriteEnum(9, ConvertStiffnessType(_operation.LateralRestraintType));
		data.WriteDouble(10, _operation.LateralRestraintStiffness);
		return opCommandData;
	}

	/// <summary>
	/// Only Continuous and Discrete are mapped; any other value throws SwitchExpressionException.
	/// </summary>
	private static RestraintType ConvertDistribution(PrideZa.DataModel.Connection.Operations.RestraintDistribution distribution)
	{
		return distribution switch
		{
			PrideZa.DataModel.Connection.Operations.RestraintDistribution.Continuous => RestraintType.Continuous, 
			PrideZa.DataModel.Connection.Operations.RestraintDistribution.Discrete => RestraintType.Discrete, 
		};
	}

	/// <summary>
	/// Unrestrained and Free are the only mapped values; any other value throws.
	/// </summary>
	private static CI.StructModel.Structure.SupportTypeInDirrection ConvertStiffnessType(PrideZa.DataModel.Connection.Operations.RestraintStiffnessType stiffnessType)
	{
		return stiffnessType switch
		{
			PrideZa.DataModel.Connection.Operations.RestraintStiffnessType.Unrestrained => SupportTypeInDirrection.UNrestrained, 
			PrideZa.DataModel.Connection.Operations.RestraintStiffnessType.Free => SupportTypeInDirrection.Free, 
		};
	}
}
