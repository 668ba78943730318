/*
 * Builds the modelling engine's end plate command from one end plate operation in the shared
 * model. Convert starts from a copy of default command data and overwrites numbered slots in a
 * fixed sequence: the two members, the remaining part, the related target, the plate, notch and
 * backing plate, the size settings, the welds, then the bolt grid and its editor data. The two id
 * maps translate the model's Guid references into the engine's integer ids. The shared plate,
 * weld, bolt grid and editor converters write their slots straight into the same data object. The
 * constructor only stores its arguments, so Convert can be called more than once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using CommonDataModel = PrideZa.DataModel.Connection;
using CommonOperations = PrideZa.DataModel.Connection.Operations;
using CommonGeometry = PrideZa.DataModel.Connection.Geometry;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
	internal class EndPlateOperationConverter : IOperationConverter
	{
		private readonly CommonOperations.EndPlateOperation _endPlateOperation;
		private readonly IDictionary<Guid, int> _memberIdMap;
		private readonly IDictionary<Guid, int> _operationIdMap;
		private readonly IDataContractMaterialProvider _materialProvider;
		private readonly IDataContractFastenerProvider _fastenerProvider;

		/// <summary>
		/// One template shared by every instance of this converter. Convert calls Copy() on it
		/// instead of writing to it directly, so each result starts from the same defaults.
		/// </summary>
		private static readonly CommandDefaults Defaults = new CommandDefaults(() => new EndPlateLibCmd(new EmptyContextProvider()));

		public EndPlateOperationConverter(
			CommonOperations.EndPlateOperation endPlateOperation,
			IDictionary<Guid, int> memberIdMap,
			IDictionary<Guid, int> operationIdMap,
			IDataContractMaterialProvider materialProvider,
			IDataContractFastenerProvider fastenerProvider)
		{
			_endPlateOperation = endPlateOperation;
			_memberIdMap = memberIdMap;
			_operationIdMap = operationIdMap;
			_materialProvider = materialProvider;
			_fastenerProvider = fastenerProvider;
		}

		public OpCommandData Convert(int operationId)
		{
			var result = new OpCommandData
			{
				Id = operationId,
				Data = Defaults.Copy(),
				CommandId = ConnectionCmdTypes.EndPlateCommandGuid,
				Name = _endPlateOperation.Name,
				IsActive = _endPlateOperation.IsActive
			};

			// Both members go through the same resolver. It uses the member map and the operation
			// map, so a reference to another operation's output also resolves.
			result.Data.WriteObject(1, new SelectOpCmdProp { ActualId = OperationTargetHelper.ResolveMemberId(_endPlateOperation.Member1, _memberIdMap, _operationIdMap) });
			result.Data.WriteObject(2, new SelectOpCmdProp { ActualId = OperationTargetHelper.ResolveMemberId(_endPlateOperation.Member2, _memberIdMap, _operationIdMap) });

			// The remaining part comes from Member1 if it defines one, otherwise from Member2,
			// otherwise Beam. For example, a null on Member1 and Cantilever on Member2 gives
			// Cantilever.
			var connectedBy = OperationTargetHelper.GetRemainingPart(_endPlateOperation.Member1)
				?? OperationTargetHelper.GetRemainingPart(_endPlateOperation.Member2)
				?? CommonGeometry.ConnectedBy.Beam;
			result.Data.WriteEnum(12, ConvertRemainingPart(connectedBy), TypeValue.PlusFixedList);

			// Slot 19 takes the related target as a simple reference built from the same two id
			// maps.
			result.Data.WriteObject(19, OperationTargetHelper.ToSimple(_endPlateOperation.RelatedTo, _memberIdMap, _operationIdMap));
			PlateConverter.ConvertToLibData(_endPlateOperation.PlateData, result.Data, _materialProvider);

			result.Data.WriteBool(5, _endPlateOperation.Notch);
			result.Data.WriteDouble(6, _endPlateOperation.NotchOffset);
			result.Data.WriteBool(13, _endPlateOperation.BackingPlate);
			// Only the thickness is set on this plate object; any other fields keep the values the
			// object is constructed with.
			result.Data.WriteObject(14, new PlateMprlData { Thickness = _endPlateOperation.BackingPlateThickness });
			result.Data.WriteDouble(15, _endPlateOperation.BackingPlateOffset);
			result.Data.WriteDouble(16, _endPlateOperation.BackingPlateOffsetTop);
			result.Data.WriteDouble(17, _endPlateOperation.BackingPlateOffsetBottom);

			// The slot numbers here are not in ascending order (253 for Left comes before 252 for
			// Bottom), so each value must stay paired with its own slot when lines are reordered.
			result.Data.WriteEnum(256, ConvertConnectionType(_endPlateOperation.ConnectionType), TypeValue.PlusFixedList);
			result.Data.WriteEnum(255, ConvertOriginDimensions(_endPlateOperation.OriginDimensions), TypeValue.PlusFixedList);
			result.Data.WriteDouble(251, _endPlateOperation.Top);
			result.Data.WriteDouble(253, _endPlateOperation.Left);
			result.Data.WriteDouble(252, _endPlateOperation.Bottom);
			result.Data.WriteDouble(254, _endPlateOperation.Right);
			result.Data.WriteDouble(257, _endPlateOperation.OuterRadius);
			result.Data.WriteDouble(258, _endPlateOperation.InnerRadius);
			result.Data.WriteDouble(261, _endPlateOperation.Width);
			result.Data.WriteDouble(260, _endPlateOperation.Height);

			// The web weld is written by the converter directly into the data, while the flange
			// and plate welds are built as objects and stored in slots 10 and 106.
			WeldDataConverter.ConvertToLibData(_endPlateOperation.WebsWeld, result.Data, _materialProvider);
			result.Data.WriteObject(10, WeldDataConverter.ConvertToObject(_endPlateOperation.FlangesWeld, _materialProvider));
			result.Data.WriteObject(106, WeldDataConverter.ConvertToObject(_endPlateOperation.PlateWeld, _materialProvider));

			// The same bolt grid is written twice, once at the base slots and once with every slot
			// shifted by 1000. OriginDimensions is passed along with it both times.
			BoltGridConverter.ConvertToLibData(_endPlateOperation.BoltGrid, result.Data, _fastenerProvider, _endPlateOperation.OriginDimensions);
			BoltGridConverter.ConvertToLibData(_endPlateOperation.BoltGrid, result.Data, _fastenerProvider, _endPlateOperation.OriginDimensions, 1000);

			// The editor data follows the same two-copy pattern: the editor converter writes to
			// slot 402 plus the offset, so this lands in 402 and then 1402.
			FastenerEditorConverter.ConvertBoltEditorToLibData(_endPlateOperation.BoltGrid, result.Data);
			FastenerEditorConverter.ConvertBoltEditorToLibData(_endPlateOperation.BoltGrid, result.Data, 1000);

			return result;
		}

		/// <summary>
		/// Any ConnectedBy value other than Beam or Cantilever throws, so an unmapped value stops
		/// the conversion instead of picking a default.
		/// </summary>
		private static AddedMemberPartCode ConvertRemainingPart(CommonGeometry.ConnectedBy connectedBy)
			=> connectedBy switch
			{
				CommonGeometry.ConnectedBy.Beam => AddedMemberPartCode.Beam,
				CommonGeometry.ConnectedBy.Cantilever => AddedMemberPartCode.Cantilever,
				_ => throw new SwitchExpressionException(nameof(connectedBy))
			};

		/// <summary>
		/// Only Bolted and Welded are mapped; any other value throws SwitchExpressionException.
		/// </summary>
		private static ConnectionType ConvertConnectionType(CommonOperations.ConnectionType connectionType)
			=> connectionType switch
			{
				CommonOperations.ConnectionType.Bolted => ConnectionType.Bolted,
				CommonOperations.ConnectionType.Welded => ConnectionType.Welded,
				_ => throw new SwitchExpressionException(nameof(connectionType))
			};

		/// <summary>
		/// Each of the six origin options maps one to one onto a plate size method; any other value
		/// throws.
		/// </summary>
		private static PlateSizeMethodTypes ConvertOriginDimensions(CommonOperations.OriginDimensions originDimensions)
			=> originDimensions switch
			{
				CommonOperations.OriginDimensions.LeftTop => PlateSizeMethodTypes.MemberLeftTop,
				CommonOperations.OriginDimensions.RightTop => PlateSizeMethodTypes.MemberRightTop,
				CommonOperations.OriginDimensions.LeftBottom => PlateSizeMethodTypes.MemberLeftBottom,
				CommonOperations.OriginDimensions.RightBottom => PlateSizeMethodTypes.MemberRightBottom,
				CommonOperations.OriginDimensions.Radius => PlateSizeMethodTypes.Radius,
				CommonOperations.OriginDimensions.Width => PlateSizeMethodTypes.Width,
				_ => throw new SwitchExpressionException(nameof(originDimensions))
			};
	}
}
