/*
 * Builds a TimberGussetOperation whose members each carry their own bolt grid, all read by numeric
 * id from one data record. Convert reads the member count first. For each member it reads a member
 * selection from a packed id run and its bolt data from a shifted id block. It then reads the
 * shared plate settings. The member list is wrapped with EntityList.ToEntityList, and unknown
 * plate or shear types throw.
 */
namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	using System.Collections.Generic;

	using ConModeler.ConnectionPlugIn;
	using SyneLin.Connections.Data;

	using PrideZa.DataModel.Collections;
	using PrideZa.DataModel.Connection.Geometry;
	using PrideZa.DataModel.Connection.Grids;
	using PrideZa.DataModel.Connection.Operations;
	using PrideZa.DataModel.Connection.Targets;

	using TimberGussetPlateType = PrideZa.DataModel.Connection.Operations.TimberGussetPlateType;

	internal class TimberGussetOperationConverter : IOperationConverter
	{
		private OpCommandData _opCommand;

		private IDictionary<int, MemberBase> _memberMap;

		private IDictionary<int, Operation> _operationMap;

		private IModelMaterialProvider _materialProvider;

		private IModelFastenerProvider _fastenerProvider;

		/// <summary>
		/// Per-member bolt data lives at ShiftId plus LibDataIdsPerMember times the member index.
		/// Member selections start at id 7 and step by MyIdEntriesPerMember.
		/// </summary>
		private const int ShiftId = 1000000;
		private const int LibDataIdsPerMember = 100;
		private const int MyIdEntriesPerMember = 2;

		public TimberGussetOperationConverter(
			OpCommandData opCommand,
			IDictionary<int, MemberBase> memberMap,
			IDictionary<int, Operation> operationMap,
			IModelMaterialProvider materialProvider,
			IModelFastenerProvider fastenerProvider)
		{
			this._opCommand = opCommand;
			this._memberMap = memberMap;
			this._operationMap = operationMap;
			this._materialProvider = materialProvider;
			this._fastenerProvider = fastenerProvider;
		}

		public Operation Convert()
		{
			var data = this._opCommand.Data;

			// A count of zero gives an empty member list. A negative count makes the List
			// constructor throw ArgumentOutOfRangeException.
			int memberCount = data.ReadInt(1);
			var members = new List<TimberGussetMember>(memberCount);

			for (int i = 0; i < memberCount; i++)
			{
				// For member index 2 the shift is 1000000 + 2 * 100 = 1000200. Its selection is
				// read from id 7 + 2 * 2 = 11, and its bolt offsets from ids 1000630 and 1000631.
				int shift = ShiftId + i * LibDataIdsPerMember;

				var memberRef = data.ReadObject<SelectOpCmdProp>(7 + i * MyIdEntriesPerMember);
				var targetMember = OperationTargetHelper.ResolveMember(memberRef.ActualId, this._memberMap, this._operationMap);

				var boltGrid = FastenerEditorConverter.ApplyBoltEditorData(
					BoltGridConverter.ConvertFromLibData(data, this._fastenerProvider, shift), data, shift);

				members.Add(new TimberGussetMember
				{
					Member = targetMember,
					BoltGrid = boltGrid,
					BoltStartOffset = data.ReadDouble(430 + shift),
					BoltEndOffset = data.ReadDouble(431 + shift),
				});
			}

			// The list passed in holds the members in index order, as the loop added them.
			var membersList = EntityList.ToEntityList(members);

			return new TimberGussetOperation()
			{
				Name = this._opCommand.Name,
				IsActive = this._opCommand.IsActive,
				PlateType = ConvertPlateType(data.ReadEnum<SyneLin.Connections.Data.TimberGussetPlateType>(2)),
				PlateCount = data.ReadInt(3),
				SurfaceOffset = data.ReadDouble(4),
				SinglePlateExtension = data.ReadDouble(5),
				PlateData = PlateConverter.ConvertFromLibData(data, this._materialProvider, null),
				Members = membersList,
				ShearPlaneInThread = data.ReadBool(27),
				ShearForceTransfer = ConvertShearTransfer(data.ReadEnum<BoltShearType>(28))
			};
		}

		/// <summary>
		/// Only Web and TopTension are mapped. Other values throw SwitchExpressionException.
		/// </summary>
		private static TimberGussetPlateType ConvertPlateType(SyneLin.Connections.Data.TimberGussetPlateType plateType)
		{
			return plateType switch
			{
				SyneLin.Connections.Data.TimberGussetPlateType.Web => TimberGussetPlateType.Web,
				SyneLin.Connections.Data.TimberGussetPlateType.TopTension => TimberGussetPlateType.TopTension,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(plateType))
			};
		}

		/// <summary>
		/// Only Outsourcing and Blocking are mapped. Other values throw.
		/// </summary>
		private static BoltShearTransfer ConvertShearTransfer(SyneLin.Connections.Data.BoltShearType shearType)
		{
			return shearType switch
			{
				SyneLin.Connections.Data.BoltShearType.Outsourcing => BoltShearTransfer.Outsourcing,
				SyneLin.Connections.Data.BoltShearType.Blocking => BoltShearTransfer.Blocking,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(shearType))
			};
		}
	}
}
