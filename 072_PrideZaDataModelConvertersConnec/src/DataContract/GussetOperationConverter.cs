/*
 * Converts a stored gusset command. It resolves the gusset's member first, then reads what the
 * gusset is connected to and fills only the target fields that belong to that kind. The other
 * target fields stay null. Plate data takes its steel grade from the first non-null target.
 * Dimensions, shape, alignment, notch, connection type and welds are read next, and the bolt grid
 * is assigned last. Some of the enum mappings throw on unknown values, while others fall back to a
 * default.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Converters.Connection.DataContract;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ConnectedToType = PrideZa.DataModel.Connection.Operations.ConnectedToType;
using ConnectionType = PrideZa.DataModel.Connection.Operations.ConnectionType;
using GussetNotchType = PrideZa.DataModel.Connection.Operations.GussetNotchType;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	/// <summary>
	/// Converts a WASM <see cref="OpCommandData"/> whose type is <c>GussetOperation</c>
	/// into the new <see cref="GussetOperation"/>.
	/// </summary>
	internal class GussetOperationConverter : IOperationConverter
	{
		private OpCommandData opCommand;
		private IDictionary<int, MemberBase> memberMap;
		private IDictionary<int, Operation> operationMap;
		private IModelMaterialProvider materialProvider;
		private IModelFastenerProvider fastenerProvider;
		/// <summary>
		/// Keyed by Guid; used only to look up the steel grade of the attached part for the plate
		/// data.
		/// </summary>
		private IReadOnlyDictionary<Guid, CrossSection> memberCrossSections;

		public GussetOperationConverter(
			OpCommandData opCommand,
			IDictionary<int, MemberBase> memberMap,
			IDictionary<int, Operation> operationMap,
			IModelMaterialProvider materialProvider,
			IModelFastenerProvider fastenerProvider,
			IReadOnlyDictionary<Guid, CrossSection> memberCrossSections)
		{
			this.opCommand = opCommand;
			this.memberMap = memberMap;
			this.operationMap = operationMap;
			this.materialProvider = materialProvider;
			this.fastenerProvider = fastenerProvider;
			this.memberCrossSections = memberCrossSections;
		}

		public Operation Convert()
		{
			LibItemData libData = opCommand.Data;

			// The member is resolved unconditionally, whatever the connected-to kind.
			MemberTargetBase member = OperationTargetHelper.ResolveMember(
				libData.ReadObject<SelectOpCmdProp>((int)GussetCommandProp.Member).ActualId,
				memberMap,
				operationMap);
			// Any connected-to value outside BottomOrTop, Plate and Flange throws.
			ConnectedToType connectedToType = ConvertConnectedToType(
				libData.ReadEnum<SyneLin.Connections.Data.ConnectedToType>((int)GussetCommandProp.ConnectedToType, TypeValue.CONST));

			TargetBase plateTarget = null;
			MemberPlateTarget flangeTarget = null;
			TargetBase bottomTarget = null;
			TargetBase sideTarget = null;
			switch (connectedToType)
			{
				case ConnectedToType.Plate:
					SelectOpCmdProp plateSelect = libData.ReadObject<SelectOpCmdProp>((int)GussetCommandProp.Plate);
					// An ActualId of zero or less leaves plateTarget null.
					if (plateSelect.ActualId > 0)
					{
						plateTarget = OperationTargetHelper.DecomposePlateTarget(plateSelect.ActualId, operationMap);
					}

					break;
				case ConnectedToType.Flange:
					SelectOpCmdProp memberSelect = libData.ReadObject<SelectOpCmdProp>((int)GussetCommandProp.FlangeMember);
					SelectOpCmdProp flangeFilter = libData.ReadObject<SelectOpCmdProp>((int)GussetCommandProp.FlangeFilter);
					// A flange target is created only when the resolved member is a MemberTarget;
					// its PlateIndex is the filter's ActualId.
					if (OperationTargetHelper.ResolveMember(memberSelect.ActualId, memberMap, operationMap) is MemberTarget memberTarget)
					{
						flangeTarget = new MemberPlateTarget
						{
							Member = memberTarget.Member,
							PlateIndex = flangeFilter.ActualId,
						};
					}

					break;
				case ConnectedToType.BottomOrTop:
					// The BottomOrTop kind fills two targets, bottom and side.
					bottomTarget = OperationTargetHelper.FromSimple(
						libData.ReadObject<SelectOpCmdWithFilterSwitchProp>((int)GussetCommandProp.BottomSelect),
						memberMap,
						operationMap);
					sideTarget = OperationTargetHelper.FromSimple(
						libData.ReadObject<SelectOpCmdWithFilterSwitchProp>((int)GussetCommandProp.SideSelect),
						memberMap,
						operationMap);
					break;
			}
			// The steel grade for the plate data is taken from plateTarget, then flangeTarget,
			// then bottomTarget; sideTarget is never consulted. If all three are null, Of receives
			// null. PlateWeld is read from a single weld object, while MemberWeld is read from the
			// whole lib data.
			GussetOperation result = new GussetOperation
			{
				Name = opCommand.Name,
				IsActive = opCommand.IsActive,
				Member = member,
				ConnectedTo = connectedToType,
				PlateTarget = plateTarget,
				FlangeTarget = flangeTarget,
				BottomTarget = bottomTarget,
				SideTarget = sideTarget,
				PlateData = PlateConverter.ConvertFromLibData(
					libData,
					materialProvider,
					AttachedPartSteelGrade.Of(plateTarget ?? flangeTarget ?? bottomTarget, memberCrossSections)),
				Width = libData.ReadDouble((int)GussetCommandProp.Width),
				Height = libData.ReadDouble((int)GussetCommandProp.Height),
				PositionX = libData.ReadDouble((int)GussetCommandProp.PositionX),
				Shape = ConvertPlateShape(libData.ReadEnum<PlateShapeCode>((int)GussetCommandProp.PlateShape, TypeValue.CONST)),
				ShapeParam1 = libData.ReadDouble((int)GussetCommandProp.ShapeParam1),
				ShapeParam2 = libData.ReadDouble((int)GussetCommandProp.ShapeParam2),
				Gap = libData.ReadDouble((int)GussetCommandProp.Gap),
				Alignment = ConvertAlignment(libData.ReadEnum<PositionCode>((int)GussetCommandProp.Position, TypeValue.CONST)),
				NotchType = ConvertNotchType(libData.ReadEnum<SyneLin.Connections.Data.GussetNotchType>((int)GussetCommandProp.NotchType, TypeValue.CONST)),
				NotchGap = libData.ReadDouble((int)GussetCommandProp.NotchGap),
				ConnectionType = ConvertConnectionType(libData.ReadEnum<SyneLin.Connections.Data.ConnectionType>((int)GussetCommandProp.ConnectionType, TypeValue.CONST)),
				PlateWeld = WeldDataConverter.ConvertFromObject(
					libData.ReadObject<WeldDataCmdProp>((int)GussetCommandProp.WeldPlateData),
					materialProvider),
				MemberWeld = WeldDataConverter.ConvertFromLibData(libData, materialProvider),
			};
			// The bolt grid is assigned after the initializer: it is built with index 0 and has
			// bolt editor data applied with index 0.
			result.BoltGrid = FastenerEditorConverter.ApplyBoltEditorData(
				BoltGridConverter.ConvertFromLibData(libData, fastenerProvider, 0),
				libData,
				0);

			return result;
		}

		private static ConnectedToType ConvertConnectedToType(SyneLin.Connections.Data.ConnectedToType connectedToType) => connectedToType switch
		{
			SyneLin.Connections.Data.ConnectedToType.BottomOrTop => ConnectedToType.BottomOrTop,
			SyneLin.Connections.Data.ConnectedToType.Plate => ConnectedToType.Plate,
			SyneLin.Connections.Data.ConnectedToType.Flange => ConnectedToType.Flange,
			_ => throw new SwitchExpressionException(nameof(connectedToType)),
		};

		/// <summary>
		/// Any shape code not listed falls back to Rect.
		/// </summary>
		private static GussetPlateShape ConvertPlateShape(PlateShapeCode plateShapeCode) => plateShapeCode switch
		{
			PlateShapeCode.Rect => GussetPlateShape.Rect,
			PlateShapeCode.ThreePointChamfer => GussetPlateShape.ThreePointChamfer,
			PlateShapeCode.TriangleCenterBottom => GussetPlateShape.TriangleCenterBottom,
			_ => GussetPlateShape.Rect,
		};

		/// <summary>
		/// Any position code not listed falls back to BottomLeft.
		/// </summary>
		private static Location ConvertAlignment(PositionCode positionCode) => positionCode switch
		{
			PositionCode.BottomLeft => Location.BottomLeft,
			PositionCode.BottomRight => Location.BottomRight,
			PositionCode.TopRight => Location.TopRight,
			_ => Location.BottomLeft,
		};

		/// <summary>
		/// Unlike shape and alignment, an unknown notch type throws.
		/// </summary>
		private static GussetNotchType ConvertNotchType(SyneLin.Connections.Data.GussetNotchType notchType) => notchType switch
		{
			SyneLin.Connections.Data.GussetNotchType.NotchNone => GussetNotchType.NotchNone,
			SyneLin.Connections.Data.GussetNotchType.NotchRectangulare => GussetNotchType.NotchRectangulare,
			SyneLin.Connections.Data.GussetNotchType.NotchLSimetric => GussetNotchType.NotchLSimetric,
			SyneLin.Connections.Data.GussetNotchType.NotchLNesimetric => GussetNotchType.NotchLNesimetric,
			SyneLin.Connections.Data.GussetNotchType.NotchUniversal => GussetNotchType.NotchUniversal,
			_ => throw new SwitchExpressionException(nameof(notchType)),
		};

		/// <summary>
		/// MemberPlateBolted maps to SlipResistantConnectionToBeam; MemberPlate and every other
		/// value map to WeldToBeam.
		/// </summary>
		private static ConnectionType ConvertConnectionType(SyneLin.Connections.Data.ConnectionType connectionType) => connectionType switch
		{
			SyneLin.Connections.Data.ConnectionType.MemberPlate => ConnectionType.WeldToBeam,
			SyneLin.Connections.Data.ConnectionType.MemberPlateBolted => ConnectionType.SlipResistantConnectionToBeam,
			_ => ConnectionType.WeldToBeam,
		};
	}
}
