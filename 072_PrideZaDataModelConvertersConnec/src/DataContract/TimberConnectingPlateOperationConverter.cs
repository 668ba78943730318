/*
 * Builds a TimberConnectingPlateOperation from one stored command, reading every value by numeric
 * id from the command's data record. Convert resolves the target member and applies the remaining
 * part to it. It then reads only the target selections that fit the connected-to type. Two bolt
 * grids are read from the same record using separate offsets, and one steel material is read once
 * and handed to all four plates. The enum helpers differ on unknown input: connected-to, tongue
 * and inserted types throw, while connection type, alignment, shapes and remaining part fall back
 * to a default.
 */
namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	using System.Collections.Generic;

	using ConModeler.ConnectionPlugIn;
	using SyneLin.Connections.Data;

	using PrideZa.DataModel.Connection.Geometry;
	using PrideZa.DataModel.Connection.Grids;
	using PrideZa.DataModel.Connection.Operations;
	using PrideZa.DataModel.Connection.Targets;

	using ConnectionType = PrideZa.DataModel.Connection.Operations.ConnectionType;
	using TimberConnectedToType = PrideZa.DataModel.Connection.Operations.TimberConnectedToType;
	using TimberInsertedPlateType = PrideZa.DataModel.Connection.Operations.TimberInsertedPlateType;
	using TimberTonguePlateType = PrideZa.DataModel.Connection.Operations.TimberTonguePlateType;

	internal class TimberConnectingPlateOperationConverter : IOperationConverter
	{
		private OpCommandData _opCommand;

		private IDictionary<int, MemberBase> _memberMap;

		private IDictionary<int, WorkPlaneOperation> _workPlaneMap;

		private IDictionary<int, Operation> _operationMap;

		private IModelMaterialProvider _materialProvider;

		private IModelFastenerProvider _fastenerProvider;

		/// <summary>
		/// Offset passed to both bolt grid converters for the tongue plate grid. It is kept apart
		/// from InsertedBoltOffset so the two grids are read with distinct offsets from one record.
		/// </summary>
		private const int TongueBoltOffset = 1100;

		private const int InsertedBoltOffset = 1200;

		public TimberConnectingPlateOperationConverter(
			OpCommandData opCommand,
			IDictionary<int, MemberBase> memberMap,
			IDictionary<int, WorkPlaneOperation> _workPlaneMap,
			IDictionary<int, Operation> operationMap,
			IModelMaterialProvider materialProvider,
			IModelFastenerProvider fastenerProvider)
		{
			this._opCommand = opCommand;
			this._memberMap = memberMap;
			// The parameter has the same name as the field, so this. is needed here. Without it,
			// the parameter would be assigned to itself and the field would stay null.
			this._workPlaneMap = _workPlaneMap;
			this._operationMap = operationMap;
			this._materialProvider = materialProvider;
			this._fastenerProvider = fastenerProvider;
		}

		public Operation Convert()
		{
			_ = this._workPlaneMap;

			var data = this._opCommand.Data;

			var memberRef = data.ReadObject<SelectOpCmdProp>(1);
			var targetMember = OperationTargetHelper.ResolveMember(memberRef.ActualId, this._memberMap, this._operationMap);

			var remainingPart = ConvertRemainingPart(data.ReadEnum<AddedMemberPartCode>(44));
			// The converted remaining part is applied to the target and is also stored on the
			// result as RemainingPart.
			targetMember = OperationTargetHelper.ApplyRemainingPart(targetMember, remainingPart);

			// The connected-to type decides below which target selections are read at all.
			var connectedToType = ConvertConnectedToType(data.ReadEnum<SyneLin.Connections.Data.TimberConnectedToType>(50));

			// All four targets start null. The switch fills at most those that belong to the
			// connected-to type, and the rest stay null in the result.
			PlateTarget? plateTarget = null;
			MemberPlateTarget? flangeTarget = null;
			TargetBase? bottomTarget = null;
			TargetBase? sideTarget = null;

			// Side reads only the side selection.
			switch (connectedToType)
			{
				// Unspecified is treated like TopAndBottom, so both the bottom and side selections
				// are read.
				case TimberConnectedToType.Unspecified:
				case TimberConnectedToType.TopAndBottom:
					bottomTarget = OperationTargetHelper.FromSimple(data.ReadObject<SelectOpCmdWithFilterSwitchProp>(45), this._memberMap, this._operationMap);
					sideTarget = OperationTargetHelper.FromSimple(data.ReadObject<SelectOpCmdWithFilterSwitchProp>(46), this._memberMap, this._operationMap);
					break;

				case TimberConnectedToType.Side:
					sideTarget = OperationTargetHelper.FromSimple(data.ReadObject<SelectOpCmdWithFilterSwitchProp>(46), this._memberMap, this._operationMap);
					break;

				case TimberConnectedToType.Plate:
					var plateProp = data.ReadObject<SelectOpCmdProp>(3);
					// With an ActualId of zero or below, the plate target is not decomposed and
					// stays null.
					if (plateProp.ActualId > 0)
					{
						plateTarget = OperationTargetHelper.DecomposePlateTarget(plateProp.ActualId, this._operationMap);
					}
					break;

				case TimberConnectedToType.Flange:
					var memberProp = data.ReadObject<SelectOpCmdProp>(4);
					var plateRefProp = data.ReadObject<SelectOpCmdProp>(5);
					// The as cast yields null when the resolved target is not a MemberTarget, and
					// then no flange target is built. The second selection's ActualId is used as
					// PlateIndex.
					var memberTarget = OperationTargetHelper.ResolveMember(memberProp.ActualId, this._memberMap, this._operationMap) as MemberTarget;
					if (memberTarget != null)
					{
						flangeTarget = new MemberPlateTarget
						{
							Member = memberTarget.Member,
							PlateIndex = plateRefProp.ActualId
						};
					}
					break;
			}

			// Each grid is built and then adjusted by the bolt editor data. The same offset is
			// passed to both steps so they read the same id range.
			var tongueBoltGrid = FastenerEditorConverter.ApplyBoltEditorData(
				BoltGridConverter.ConvertFromLibData(data, this._fastenerProvider, TongueBoltOffset), data, TongueBoltOffset);
			var insertedBoltGrid = FastenerEditorConverter.ApplyBoltEditorData(
				BoltGridConverter.ConvertFromLibData(data, this._fastenerProvider, InsertedBoltOffset), data, InsertedBoltOffset);

			// Shared steel material of all plates
			var steelMaterial = this._materialProvider.GetSteelMaterial(data.ReadObject<MatOpCmdProp>(63));

			// The four plates share steelMaterial, but each reads its own thickness and
			// shape-operation ids.
			return new TimberConnectingPlateOperation()
			{
				Name = this._opCommand.Name,
				IsActive = this._opCommand.IsActive,
				Member = targetMember,
				RemainingPart = remainingPart,
				ConnectedTo = connectedToType,
				PlateTarget = plateTarget,
				FlangeTarget = flangeTarget,
				BottomTarget = bottomTarget,
				SideTarget = sideTarget,
				GussetPlateData = new Plate()
				{
					Material = steelMaterial,
					Thickness = data.ReadObject<SyneLin.WsLibCssService.PlateMprlData>(14).Thickness,
					ShapeOperations = PlateConverter.ConvertShapeOperations(data, 41)
				},
				GussetWidth = data.ReadDouble(15),
				GussetHeight = data.ReadDouble(16),
				GussetPositionX = data.ReadDouble(17),
				GussetAngle = data.ReadDouble(18),
				GussetShape = ConvertPlateShapeCode(data.ReadEnum<PlateShapeCode>(19)),
				GussetShapeParam1 = data.ReadDouble(20),
				GussetShapeParam2 = data.ReadDouble(21),
				TonguePlateType = ConvertTonguePlateType(data.ReadEnum<SyneLin.Connections.Data.TimberTonguePlateType>(56)),
				TonguePlateData = new Plate()
				{
					Material = steelMaterial,
					Thickness = data.ReadObject<SyneLin.WsLibCssService.PlateMprlData>(64).Thickness,
					ShapeOperations = PlateConverter.ConvertShapeOperations(data, 152)
				},
				XPosition = data.ReadDouble(25),
				Alignment = ConvertAlignment(data.ReadEnum<PositionCode>(29)),
				TongueLength = data.ReadDouble(26),
				TongueWidth = data.ReadDouble(27),
				TongueEccentricity = data.ReadDouble(28),
				Overlap = data.ReadDouble(31),
				CapPlateData = new Plate()
				{
					Material = steelMaterial,
					Thickness = data.ReadObject<SyneLin.WsLibCssService.PlateMprlData>(32)?.Thickness ?? 0,
					ShapeOperations = PlateConverter.ConvertShapeOperations(data, 42)
				},
				CapPlateOffsets = data.ReadString(33) ?? "0",
				CapPlateShape = ConvertCapPlateShape(data.ReadEnum<PlateShapeCode>(34)),
				InsertedPlateType = ConvertInsertedPlateType(data.ReadEnum<SyneLin.Connections.Data.TimberInsertedPlateType>(58)),
				InsertedPlateData = new Plate()
				{
					Material = steelMaterial,
					Thickness = data.ReadObject<SyneLin.WsLibCssService.PlateMprlData>(57).Thickness,
					ShapeOperations = PlateConverter.ConvertShapeOperations(data, 61)
				},
				InsertedPlateSurfaceOffset = data.ReadDouble(60),
				InsertedPlateBoltEndOffset = data.ReadDouble(59),
				ConnectionType = ConvertConnectionType(data.ReadEnum<SyneLin.Connections.Data.ConnectionType>(35)),
				InsideWeldLength = data.ReadDouble(36),
				GussetPlateWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(38), this._materialProvider),
				TonguePlateWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(40), this._materialProvider),
				InsertedPlateWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(62), this._materialProvider),
				CapPlateWeld = WeldDataConverter.ConvertFromLibData(data, this._materialProvider),
				TonguePlateBoltGrid = tongueBoltGrid,
				InsertedPlateBoltGrid = insertedBoltGrid
			};
		}

		/// <summary>
		/// Covers all five connected-to values, including Side. Unknown values throw.
		/// </summary>
		private static TimberConnectedToType ConvertConnectedToType(SyneLin.Connections.Data.TimberConnectedToType type)
		{
			return type switch
			{
				SyneLin.Connections.Data.TimberConnectedToType.Unspecified => TimberConnectedToType.Unspecified,
				SyneLin.Connections.Data.TimberConnectedToType.Plate => TimberConnectedToType.Plate,
				SyneLin.Connections.Data.TimberConnectedToType.Flange => TimberConnectedToType.Flange,
				SyneLin.Connections.Data.TimberConnectedToType.TopAndBottom => TimberConnectedToType.TopAndBottom,
				SyneLin.Connections.Data.TimberConnectedToType.Side => TimberConnectedToType.Side,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(type))
			};
		}

		/// <summary>
		/// Only WithoutPlate and WithPlate are mapped, and other values throw. TonguePlateData is
		/// built whichever type is stored.
		/// </summary>
		private static TimberTonguePlateType ConvertTonguePlateType(SyneLin.Connections.Data.TimberTonguePlateType type)
		{
			return type switch
			{
				SyneLin.Connections.Data.TimberTonguePlateType.WithoutPlate => TimberTonguePlateType.WithoutPlate,
				SyneLin.Connections.Data.TimberTonguePlateType.WithPlate => TimberTonguePlateType.WithPlate,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(type))
			};
		}

		private static TimberInsertedPlateType ConvertInsertedPlateType(SyneLin.Connections.Data.TimberInsertedPlateType type)
		{
			return type switch
			{
				SyneLin.Connections.Data.TimberInsertedPlateType.WithoutPlate => TimberInsertedPlateType.WithoutPlate,
				SyneLin.Connections.Data.TimberInsertedPlateType.WithPlate => TimberInsertedPlateType.WithPlate,
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(type))
			};
		}

		/// <summary>
		/// Unlike the other type helpers in this class, unknown values fall back to Welded rather
		/// than throwing.
		/// </summary>
		private static PrideZa.DataModel.Connection.Operations.ConnectionType ConvertConnectionType(SyneLin.Connections.Data.ConnectionType type)
		{
			return type switch
			{
				SyneLin.Connections.Data.ConnectionType.Welded => PrideZa.DataModel.Connection.Operations.ConnectionType.Welded,
				SyneLin.Connections.Data.ConnectionType.Bolted => PrideZa.DataModel.Connection.Operations.ConnectionType.Bolted,
				_ => PrideZa.DataModel.Connection.Operations.ConnectionType.Welded
			};
		}

		/// <summary>
		/// Stored vertical positions map to horizontal locations: Upper to Left, Middle to Center
		/// and Lower to Right. Anything else becomes Left.
		/// </summary>
		private static Location ConvertAlignment(PositionCode code)
		{
			return code switch
			{
				PositionCode.Upper => Location.Left,
				PositionCode.Middle => Location.Center,
				PositionCode.Lower => Location.Right,
				_ => Location.Left
			};
		}

		/// <summary>
		/// Unknown codes become Rectangular instead of throwing.
		/// </summary>
		private static GussetPlateShape ConvertPlateShapeCode(PlateShapeCode code)
		{
			return code switch
			{
				PlateShapeCode.Rectangular => GussetPlateShape.Rectangular,
				PlateShapeCode.Triangular => GussetPlateShape.Triangular,
				PlateShapeCode.Round => GussetPlateShape.Round,
				_ => GussetPlateShape.Rectangular
			};
		}

		/// <summary>
		/// Only Rectangular and Round are kept. Triangular and any other code become Rectangular.
		/// </summary>
		private static PlateShape ConvertCapPlateShape(PlateShapeCode code)
		{
			return code switch
			{
				PlateShapeCode.Rectangular => PlateShape.Rectangular,
				PlateShapeCode.Round => PlateShape.Round,
				_ => PlateShape.Rectangular
			};
		}

		/// <summary>
		/// None and unknown codes map to Plate, and ToBeam maps to Weld. The value is used both on
		/// the target member and as RemainingPart.
		/// </summary>
		private static ConnectedBy ConvertRemainingPart(AddedMemberPartCode code)
		{
			return code switch
			{
				AddedMemberPartCode.None => ConnectedBy.Plate,
				AddedMemberPartCode.ToBeam => ConnectedBy.Weld,
				_ => ConnectedBy.Plate
			};
		}
	}
}
