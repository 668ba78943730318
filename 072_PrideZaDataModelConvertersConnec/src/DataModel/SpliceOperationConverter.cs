/*
 * Builds the engine command for one plate splice from a SpliceOperation. Convert starts from the
 * splice command's default data and writes the members, plate, side, dimensions, welds and bolts
 * onto it. Member and plate ids are resolved through the two id maps passed to the constructor.
 * Bolt grid, bolt editor and position reference settings are each written twice: once at their
 * normal keys and once at keys shifted by UsShiftId. Enum values the small mapping methods do not
 * handle raise SwitchExpressionException, which stops the conversion.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Parameters;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using System.Runtime.CompilerServices;
using OriginDimensions = PrideZa.DataModel.Connection.Operations.OriginDimensions;

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
	internal class SpliceOperationConverter : IOperationConverter
	{
		/// <summary>
		/// Default property values of a splice command, built once per type; every Convert call
		/// starts from Defaults.Copy() and then writes the operation's values over it.
		/// </summary>
		private static readonly CommandDefaults Defaults = new CommandDefaults(() => new SpliceLibCmd(new EmptyContextProvider()));
		/// <summary>
		/// Offset added to property keys for the second copy of the bolt settings; for example, the
		/// position reference key 432 becomes 1432.
		/// </summary>
		private const int UsShiftId = 1000;

		private readonly SpliceOperation _operation;

		private readonly IDictionary<Guid, int> _memberIdMap;
		private readonly IDictionary<Guid, int> _operationIdMap;
		private readonly IDataContractMaterialProvider _materialProvider;
		private readonly IDataContractFastenerProvider _fastenerProvider;

		public SpliceOperationConverter(
			SpliceOperation operation,
			IDictionary<Guid, int> memberIdMap,
			IDictionary<Guid, int> operationIdMap,
			IDataContractMaterialProvider materialProvider,
			IDataContractFastenerProvider fastenerProvider
		)
		{
			_operation = operation;
			_memberIdMap = memberIdMap;
			_operationIdMap = operationIdMap;
			_materialProvider = materialProvider;
			_fastenerProvider = fastenerProvider;
		}

		public OpCommandData Convert(int operationId)
		{
			var dto = new OpCommandData
			{
				Id = operationId,
				Data = Defaults.Copy(),
				CommandId = ConnectionCmdTypes.CreateSpliceCommandGuid,
				Name = _operation.Name,
				IsActive = _operation.IsActive
			};

			// All writes below go into this property store, which is returned inside dto.
			var ld = dto.Data;

			//helper required part description
			// SelectOpCmdProp -> is specified by ActuaIntId
			//SelectOpCmdWithFilterSwitchProp -> is specified by ActualID, PartType with Partparameter set to Plate ( as plate of beam)
			int actualID = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(OperationTargetHelper.ResolveMemberId(_operation.Member, _memberIdMap, _operationIdMap), _operation.MemberPlateIndex);
			ld.WriteObject(CommRsProp.SplicedMember/*18*/,
				new SelectOpCmdWithFilterSwitchProp{ ActualId = actualID, PartType = RequiredPartType.Plate});
			ld.WriteObject(CommRsProp.SplicedToMember /*14*/,
				new SelectOpCmdProp
				{
					ActualId = OperationTargetHelper.ResolveMemberId(_operation.Member2, _memberIdMap, _operationIdMap)
				});

			ld.WriteEnum(CommRsProp.Alternative /*8*/, ConvertConnectedToType(_operation.ConnectedTo));
			// The existing splice plate is written only when both conditions hold; in every other
			// case that key keeps its default value.
			if (_operation.ConnectedTo == PrideZa.DataModel.Connection.Operations.ConnectedToType.ExistSplicePlate && _operation.ExistingSplicePlate != null)
			{

				ld.WriteObject(CommRsProp.SpliceSelectPlate/*9 */,
					new SelectOpCmdProp
					{
						ActualId = OperationTargetHelper.RecomposePlateId(_operation.ExistingSplicePlate, _operationIdMap)
					});
			}

			PlateConverter.ConvertToLibData(_operation.PlateData, ld, _materialProvider);

			ld.WriteEnum(CommRsProp.Side, ConvertPlateSide(_operation.Position));
			ld.WriteDouble( CommRsProp.B1/*3*/, _operation.B1);
			ld.WriteDouble(CommRsProp.B2, _operation.B2);

			ld.WriteDouble(CommRsProp.Offset1, _operation.Offset1);
			ld.WriteDouble(CommRsProp.Offset2, _operation.Offset2);

			ld.WriteEnum(CommRsProp.DimensioningOf /*19*/, ConvertPositionRelatedTo(_operation.OriginDimensions));
			ld.WriteDouble( CommRsProp.TopOfSteelOffset /*20*/, _operation.TopOfSteelOffset);
			ld.WriteDouble( CommRsProp.Height/*21*/, _operation.Height);

			ld.WriteEnum( CommRsProp.Type /*7*/, ConvertConnectionType(_operation.ConnectionType));
			ld.WriteDouble(CommRsProp.Gap/*22*/, _operation.Gap);

			ld.WriteBool(CommRsProp.BackingPlate /* 15*/ , _operation.BackingPlate);
			ld.WriteObject(CommRsProp.BackingPlateMprl /* 16*/,
				new PlateMprlData { Thickness = _operation.BackingPlateThickness });
			ld.WriteDouble(CommRsProp.BackingPlateOffset /* 17*/,_operation.BackingPlateOffset);
			WeldDataConverter.ConvertToLibData(_operation.LongitudinalWeld, ld, _materialProvider);

			// The longitudinal weld is written straight into the store by its converter, while the
			// transversal weld is built as an object and stored under its own key.
			ld.WriteObject(CommRsProp.TransversalWeld, WeldDataConverter.ConvertToObject(_operation.TransversalWeld, _materialProvider));

			// Only FromTopOfSteelFlangeSketch maps to FromTopOfSteelFlange; every other origin,
			// including FromBottomOfSteelFlange, gives FromBottomOfSteelFlange.
			OriginDimensions originDimensions = _operation.OriginDimensions == OriginDimensions.FromTopOfSteelFlangeSketch
				? OriginDimensions.FromTopOfSteelFlange
				: OriginDimensions.FromBottomOfSteelFlange;
			// The same grid and origin are written twice; the second call places its values at
			// keys shifted by UsShiftId.
			BoltGridConverter.ConvertToLibData(_operation.BoltGrid, ld, _fastenerProvider, originDimensions);
			BoltGridConverter.ConvertToLibData(_operation.BoltGrid, ld, _fastenerProvider, originDimensions, UsShiftId);

			FastenerEditorConverter.ConvertBoltEditorToLibData(_operation.BoltGrid, ld);
			// Same as the line above, but the bolt editor values go to the shifted keys.
			FastenerEditorConverter.ConvertBoltEditorToLibData(_operation.BoltGrid, ld, UsShiftId);

			// Follows the same rule as the origin above: the sketch origin gives TopPlate and any
			// other origin gives BottomPlate. The value is then written to both the normal key and
			// the shifted key.
			var uniqueType = _operation.OriginDimensions == OriginDimensions.FromTopOfSteelFlangeSketch ? UniqueType.TopPlate : UniqueType.BottomPlate;
			ld.WriteEnum(FinalNaming.PositionReference /*432*/, uniqueType);
			ld.WriteEnum(FinalNaming.PositionReference + UsShiftId /*1432*/, uniqueType);

			return dto;
		}

		private static SyneLin.Connections.Data.ConnectionType ConvertConnectionType(PrideZa.DataModel.Connection.Operations.ConnectionType connectionType) => connectionType switch
		{
			PrideZa.DataModel.Connection.Operations.ConnectionType.TopSplice => SyneLin.Connections.Data.ConnectionType.TopSplice,
			PrideZa.DataModel.Connection.Operations.ConnectionType.BottomSplice => SyneLin.Connections.Data.ConnectionType.BottomSplice,
			_ => throw new SwitchExpressionException(nameof(connectionType))
		};

		private static SyneLin.Connections.Data.ConnectedToType ConvertConnectedToType(PrideZa.DataModel.Connection.Operations.ConnectedToType connectedToType) => connectedToType switch
		{
			PrideZa.DataModel.Connection.Operations.ConnectedToType.ExistBaseMetal => SyneLin.Connections.Data.ConnectedToType.ExistBaseMetal,
			PrideZa.DataModel.Connection.Operations.ConnectedToType.ExistSplicePlate => SyneLin.Connections.Data.ConnectedToType.ExistSplicePlate,
			_ => throw new SwitchExpressionException(nameof(connectedToType))
		};

		/// <summary>
		/// Here the sketch origin maps to BottomSteelOfFlange and every other origin maps to
		/// BottomOfPlate.
		/// </summary>
		private static PositionRelatedTo ConvertPositionRelatedTo(OriginDimensions originDimensions)
			=> originDimensions == OriginDimensions.FromTopOfSteelFlangeSketch ? PositionRelatedTo.BottomSteelOfFlange : PositionRelatedTo.BottomOfPlate;

		/// <summary>
		/// Rear maps to Back; the other sides keep their names. An unlisted value throws.
		/// </summary>
		private static PlateSideCode ConvertPlateSide(PlateSide plateSide) => plateSide switch
		{
			PlateSide.Front => PlateSideCode.Front,
			PlateSide.Rear => PlateSideCode.Back,
			PlateSide.Top => PlateSideCode.Top,
			PlateSide.Bottom => PlateSideCode.Bottom,
			_ => throw new SwitchExpressionException(nameof(plateSide))
		};
	}
}
