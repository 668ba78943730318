/*
 * Builds the engine command for one stiffener from a StiffenerOperation. Convert starts from the
 * stiffener command's default data and writes the target member, the remaining part, the related
 * selection, then position, size, offsets, repetition, chamfer, welds and plate. Member ids are
 * resolved through the member and operation id maps passed to the constructor. The mapping methods
 * turn model enums into engine codes and throw SwitchExpressionException on values they do not
 * list.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.Connection;
using System.Runtime.CompilerServices;

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
	internal class StiffenerOperationConverter : IOperationConverter
	{
		/// <summary>
		/// Default property values of a stiffener command; each Convert call begins from
		/// Defaults.Copy() before writing the operation's own settings.
		/// </summary>
		private static readonly CommandDefaults Defaults = new CommandDefaults(() => new StiffenerLibCmd(new EmptyContextProvider()));
		private readonly StiffenerOperation _stiffenerOperation;

		private readonly IDictionary<Guid, int> _memberIdMap;
		private readonly IDictionary<Guid, int> _operationIdMap;
		private readonly IDataContractMaterialProvider _materialProvider;


		public StiffenerOperationConverter(
			StiffenerOperation stiffenerOperation,
			IDictionary<Guid, int> memberIdMap,
			IDictionary<Guid, int> operationIdMap,
			IDataContractMaterialProvider materialProvider
		)
		{
			_stiffenerOperation = stiffenerOperation;
			_memberIdMap = memberIdMap;
			_operationIdMap = operationIdMap;
			_materialProvider = materialProvider;
		}

		public OpCommandData Convert(int operationId)
		{
			var dto = new OpCommandData
			{
				Id = operationId,
				Data = Defaults.Copy(),
				CommandId = ConnectionCmdTypes.StiffenerCommandGuid,
				Name = _stiffenerOperation.Name,
				IsActive = _stiffenerOperation.IsActive
			};

			dto.Data.WriteObject(CommRsProp.Hitting/*1*/,
				new SelectOpCmdProp
				{
					ActualId = OperationTargetHelper.ResolveMemberId(_stiffenerOperation.OnMember, _memberIdMap, _operationIdMap)
				});

			// When GetRemainingPart yields null, Cutting is used, so the part selection becomes
			// Web. Splicing maps to Flange.
			dto.Data.WriteEnum(StfRsProp.SelectPart/*25*/,ConvertRemainingPart(OperationTargetHelper.GetRemainingPart(_stiffenerOperation.OnMember)??ConnectedBy.Cutting));
			// Writes the RelatedTo target as a simple selection object, with its ids resolved
			// through both maps.
			dto.Data.WriteObject(StfRsProp.SelectOpSimple/*26*/, OperationTargetHelper.ToSimple(_stiffenerOperation.RelatedTo, _memberIdMap, _operationIdMap));

			dto.Data.WriteEnum(CommRsProp.Side/*11*/, ConvertPlateSide(_stiffenerOperation.Position));
			dto.Data.WriteEnum(CommRsProp.Position/*12*/, ConvertLocation(_stiffenerOperation.Location));

			dto.Data.WriteDouble(CommRsProp.PositionX/*2*/,_stiffenerOperation.PositionX);
				
			dto.Data.WriteDouble(CommRsProp.Inclination/*3*/,_stiffenerOperation.Inclination);
			dto.Data.WriteDouble(CommRsProp.Width/*13 */,_stiffenerOperation.Width);

			dto.Data.WriteDouble(CommRsProp.OffsetTop/*16*/,_stiffenerOperation.OffsetTop);
			dto.Data.WriteDouble(CommRsProp.OffsetBottom/*17*/,_stiffenerOperation.OffsetBottom);
			// RepeatCount and RepeatCountDeltaX are copied unchanged; no range check is made here,
			// so zero or negative values pass through as given.
			dto.Data.WriteInt(CommRsProp.RepeatCount/*4*/,_stiffenerOperation.RepeatCount);
			dto.Data.WriteDouble(CommRsProp.RepeatCountDeltaX/*5*/,_stiffenerOperation.RepeatCountDeltaX);
			// The model's Gap is stored under the Clearance key.
			dto.Data.WriteDouble(CommRsProp.Clearance/*6*/,_stiffenerOperation.Gap);
			dto.Data.WriteBool(CommRsProp.CutCorners/*14*/,_stiffenerOperation.ChamferedCorners);
			dto.Data.WriteDouble(CommRsProp.CutSize/*15*/,_stiffenerOperation.ChamferSize);
			// Web welds are written straight into the store by their converter, while flange welds
			// are built as an object and stored under FlangesWeld.
			WeldDataConverter.ConvertToLibData(_stiffenerOperation.WebsWeld, dto.Data, _materialProvider);

			dto.Data.WriteObject(StfRsProp.FlangesWeld,
				WeldDataConverter.ConvertToObject(_stiffenerOperation.FlangesWeld, _materialProvider));
			PlateConverter.ConvertToLibData(_stiffenerOperation.PlateData, dto.Data, _materialProvider);
			return dto;
		}

		private static PlateSideCode ConvertPlateSide(PlateSide plateSide) => plateSide switch
		{
			PlateSide.Front => PlateSideCode.Front,
			PlateSide.Rear => PlateSideCode.Back,
			PlateSide.Top => PlateSideCode.Top,
			PlateSide.Bottom => PlateSideCode.Bottom,
			_ => throw new SwitchExpressionException(nameof(plateSide))
		};

		/// <summary>
		/// Each Location member maps to the PositionCode of the same name; any other value throws.
		/// </summary>
		private static PositionCode ConvertLocation(PrideZa.DataModel.Connection.Geometry.Location location) =>
			location switch
			{
				PrideZa.DataModel.Connection.Geometry.Location.Top => PositionCode.Top,
				PrideZa.DataModel.Connection.Geometry.Location.Middle => PositionCode.Middle,
				PrideZa.DataModel.Connection.Geometry.Location.Bottom => PositionCode.Bottom,
				PrideZa.DataModel.Connection.Geometry.Location.Fill => PositionCode.Fill,
				_ => throw new SwitchExpressionException(nameof(location))
			};

		/// <summary>
		/// Only Cutting and Splicing are handled; any other ConnectedBy value throws instead of
		/// falling back.
		/// </summary>
		private static AddedMemberPartCode ConvertRemainingPart(ConnectedBy connectedBy) => connectedBy switch
		{
			ConnectedBy.Cutting => AddedMemberPartCode.Web,
			ConnectedBy.Splicing => AddedMemberPartCode.Flange,
			_ => throw new SwitchExpressionException(nameof(connectedBy))
		};
	}
}
