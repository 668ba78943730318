/*
 * Turns one gusset-plate operation from the design model into the engine's operation command
 * record. Convert starts from the gusset command's default data and writes the member being
 * connected. It then writes the slots for whichever kind of target the gusset connects to. Plate,
 * geometry, shape, notch, weld and bolt settings follow, most through the shared plate, weld and
 * bolt converters. Member and operation numbers come from the two maps given at construction, and
 * materials and fasteners are looked up through the two providers.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class GussetOperationConverter : IOperationConverter
{
	/// <summary>
	/// Built once per type from a gusset library command with an empty context; each Convert call
	/// starts from Defaults.Copy() rather than from this shared instance.
	/// </summary>
	private static readonly CommandDefaults Defaults = new CommandDefaults(() => new GussetLibCmd3(new EmptyContextProvider()));

	private GussetOperation _operation;

	private IDictionary<Guid, int> _memberIdMap;

	private IDictionary<Guid, int> _operationIdMap;

	private IDataContractMaterialProvider _materialProvider;

	private IDataContractFastenerProvider _fastenerProvider;

	public GussetOperationConverter(GussetOperation operation, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> operationIdMap, IDataContractMaterialProvider materialProvider, IDataContractFastenerProvider fastenerProvider)
	{
		_operation = operation;
		_memberIdMap = memberIdMap;
		_operationIdMap = operationIdMap;
		_materialProvider = materialProvider;
		_fastenerProvider = fastenerProvider;
	}

	/// <summary>
	/// operationId is supplied by the caller and stored unchanged as the record's Id.
	/// </summary>
	public OpCommandData Convert(int operationId)
	{
		OpCommandData opCommandData = new OpCommandData
		{
			Id = operationId,
			Data = Defaults.Copy(),
			CommandId = ConnectionCmdTypes.GussetCommand3Guid,
			Name = _operation.Name,
			IsActive = _operation.IsActive
		};
		LibItemData data = opCommandData.Data;
		data.WriteObject(1, new SelectOpCmdProp
		{
			ActualId = OperationTargetHelper.ResolveMemberId(_operation.Member, _memberIdMap, _operationIdMap)
		});
		// Written before the switch, so an unlisted ConnectedTo value makes ConvertConnectedToType
		// throw here and the switch never sees it.
		data.WriteEnum(2, ConvertConnectedToType(_operation.ConnectedTo));
		switch (_operation.ConnectedTo)
		{
		// A member connection names two members, bottom and side, each resolved through both maps.
		case PrideZa.DataModel.Connection.Operations.ConnectedToType.Member:
			data.WriteObject(29, OperationTargetHelper.ToSimple(_operation.BottomTarget, _memberIdMap, _operationIdMap));
			data.WriteObject(30, OperationTargetHelper.ToSimple(_operation.SideTarget, _memberIdMap, _operationIdMap));
			break;
		case PrideZa.DataModel.Connection.Operations.ConnectedToType.Plate:
			// The type pattern also skips a null target, leaving slot 3 unwritten.
			if (_operation.PlateTarget is PlateTarget plateTarget)
			{
				data.WriteObject(3, new SelectOpCmdProp
				{
					ActualId = OperationTargetHelper.RecomposePlateId(plateTarget, _operationIdMap)
				});
			}
			break;
		case PrideZa.DataModel.Connection.Operations.ConnectedToType.Flange:
		{
			MemberPlateTarget flangeTarget = _operation.FlangeTarget;
			// A null flange target writes neither slot. Otherwise the member must be in the member
			// map, because the dictionary indexer throws KeyNotFoundException for a missing Guid.
			if (flangeTarget != null)
			{
				data.WriteObject(4, new SelectOpCmdProp
				{
					ActualId = _memberIdMap[flangeTarget.Member.Id]
				});
				data.WriteObject(5, new SelectOpCmdProp
				{
					ActualId = flangeTarget.PlateIndex
				});
			}
			break;
		}
		}
		PlateConverter.ConvertToLibData(_operation.PlateData, data, _materialProvider);
		data.WriteDouble(13, _operation.Width);
		data.WriteDouble(14, _operation.Height);
		data.WriteDouble(15, _operation.PositionX);
		data.WriteEnum(16, ConvertPlateShape(_operation.Shape));
		data.WriteDouble(17, _operation.ShapeParam1);
		data.WriteDouble(18, _operation.ShapeParam2);
		data.WriteDouble(20, _operation.Gap);
		data.WriteEnum(21, ConvertAlignment(_operation.Alignment));
		data.WriteEnum(22, ConvertNotchType(_operation.NotchType));
		data.WriteDouble(26, _operation.NotchGap);
		data.WriteEnum(23, ConvertConnectionType(_operation.ConnectionType));
		// The plate weld goes in as one object in slot 25, while the member weld is spread over
		// slots by the weld converter itself.
		data.WriteObject(25, WeldDataConverter.ConvertToObject(_operation.PlateWeld, _materialProvider));
		WeldDataConverter.ConvertToLibData(_operation.MemberWeld, data, _materialProvider);
		// The same bolt grid feeds two converters: one writes the grid and its fastener, the other
		// the bolt editor data.
		BoltGridConverter.ConvertToLibData(_operation.BoltGrid, data, _fastenerProvider, OriginDimensions.FromOrigin);
		FastenerEditorConverter.ConvertBoltEditorToLibData(_operation.BoltGrid, data);
		return opCommandData;
	}

	/// <summary>
	/// No default arm, so an unlisted value throws SwitchExpressionException.
	/// </summary>
	private static SyneLin.Connections.Data.ConnectedToType ConvertConnectedToType(PrideZa.DataModel.Connection.Operations.ConnectedToType connectedToType)
	{
		return connectedToType switch
		{
			PrideZa.DataModel.Connection.Operations.ConnectedToType.Member => SyneLin.Connections.Data.ConnectedToType.Member, 
			PrideZa.DataModel.Connection.Operations.ConnectedToType.Plate => SyneLin.Connections.Data.ConnectedToType.Plate, 
			PrideZa.DataModel.Connection.Operations.ConnectedToType.Flange => SyneLin.Connections.Data.ConnectedToType.Flange, 
		};
	}

	/// <summary>
	/// Unlisted shapes fall back to Rectangle; ParallelSlope gives TapperLinear and
	/// NonparallelSlope gives TapperCut.
	/// </summary>
	private static PlateShapeCode ConvertPlateShape(PrideZa.DataModel.Connection.Operations.GussetPlateShape plateShape)
	{
		return plateShape switch
		{
			PrideZa.DataModel.Connection.Operations.GussetPlateShape.Rectangle => PlateShapeCode.Rectangle, 
			PrideZa.DataModel.Connection.Operations.GussetPlateShape.ParallelSlope => PlateShapeCode.TapperLinear, 
			PrideZa.DataModel.Connection.Operations.GussetPlateShape.NonparallelSlope => PlateShapeCode.TapperCut, 
			_ => PlateShapeCode.Rectangle, 
		};
	}

	/// <summary>
	/// Only the three Up locations are mapped; every other Location becomes Left.
	/// </summary>
	private static SyneLin.Connections.Data.PositionCode ConvertAlignment(Location location)
	{
		return location switch
		{
			Location.LeftUp => SyneLin.Connections.Data.PositionCode.Left, 
			Location.RightUp => SyneLin.Connections.Data.PositionCode.Right, 
			Location.MidUp => SyneLin.Connections.Data.PositionCode.Center, 
			_ => SyneLin.Connections.Data.PositionCode.Left, 
		};
	}

	/// <summary>
	/// Maps name for name with no default arm, so an unlisted value throws.
	/// </summary>
	private static SyneLin.Connections.Data.GussetNotchType ConvertNotchType(PrideZa.DataModel.Connection.Operations.GussetNotchType notchType)
	{
		return notchType switch
		{
			PrideZa.DataModel.Connection.Operations.GussetNotchType.NotSelected => SyneLin.Connections.Data.GussetNotchType.NotSelected, 
			PrideZa.DataModel.Connection.Operations.GussetNotchType.TopLeft => SyneLin.Connections.Data.GussetNotchType.TopLeft, 
			PrideZa.DataModel.Connection.Operations.GussetNotchType.TopRight => SyneLin.Connections.Data.GussetNotchType.TopRight, 
			PrideZa.DataModel.Connection.Operations.GussetNotchType.BottomLeft => SyneLin.Connections.Data.GussetNotchType.BottomLeft, 
			PrideZa.DataModel.Connection.Operations.GussetNotchType.BottomRight => SyneLin.Connections.Data.GussetNotchType.BottomRight, 
		};
	}

	/// <summary>
	/// H becomes Anchor and V becomes Moment; any other value also becomes Moment.
	/// </summary>
	private static SyneLin.Connections.Data.ConnectionType ConvertConnectionType(PrideZa.DataModel.Connection.Operations.ConnectionType connectionType)
	{
		return connectionType switch
		{
			PrideZa.DataModel.Connection.Operations.ConnectionType.H => SyneLin.Connections.Data.ConnectionType.Anchor, 
			PrideZa.DataModel.Connection.Operations.ConnectionType.V => SyneLin.Connections.Data.ConnectionType.Moment, 
			_ => SyneLin.Connections.Data.ConnectionType.Moment, 
		};
	}
}
