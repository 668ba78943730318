/*
 * Builds a StiffeningMemberOperation from the property bag of a stored stiffening-member command.
 * Convert first reads which kind of object the member is related to and sends the data to the
 * matching positioning builder. It then fills in the cross-section, both lengths, the mirror flags
 * and the weld. Members and earlier operations that the data refers to are looked up in the
 * caller's memberMap and operationMap, which this class only reads. The converter keeps no mutable
 * state, so each Convert call depends only on opCommand.Data and the injected maps and providers.
 */
using System;
using System.Collections.Generic;

using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLib;

using PrideZa.DataModel.CrossSections;
using PrideZa.DataModel.CrossSections.Shapes;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Positioning;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
	/// <summary>
	/// Converter for Stiffening Member operations
	/// </summary>
	internal class StiffeningMemberOperationConverter : IOperationConverter
	{
		/// <summary>
		/// Source command; its Name, IsActive flag and Data bag are all copied or read into the
		/// result.
		/// </summary>
		private readonly OpCommandData opCommand;
		/// <summary>
		/// Caller-owned maps keyed by the integer ids stored in the command, used to turn stored
		/// references into model members and operations; never modified here.
		/// </summary>
		private readonly IDictionary<int, MemberBase> memberMap;
		private readonly IDictionary<int, PrideZa.DataModel.Connection.Operations.Operation> operationMap;
		private readonly IModelCrossSectionProvider crossSectionProvider;
		private readonly IModelMaterialProvider materialProvider;

		public StiffeningMemberOperationConverter(
			OpCommandData opCommand,
			IDictionary<int, MemberBase> memberMap,
			IDictionary<int, PrideZa.DataModel.Connection.Operations.Operation> operationMap,
			IModelCrossSectionProvider crossSectionProvider,
			IModelMaterialProvider materialProvider)
		{
			this.opCommand = opCommand;
			this.memberMap = memberMap;
			this.operationMap = operationMap;
			this.crossSectionProvider = crossSectionProvider;
			this.materialProvider = materialProvider;
		}

		/// <summary>
		/// The relation kind is read once and used twice: to pick the positioning builder and to
		/// decide whether a weld is converted.
		/// </summary>
		public PrideZa.DataModel.Connection.Operations.Operation Convert()
		{
			var data = opCommand.Data;
			var relatedTo = data.ReadEnum<MemberRelatedTo>(
				15,
				TypeValue.tv_int);

			// A relation value outside the three handled cases throws, so malformed data stops the
			// conversion instead of producing a default placement.
			AddedMemberPositioning positioning = relatedTo switch
			{
				MemberRelatedTo.JointPlane => ConvertJointPositioning(data),
				MemberRelatedTo.OtherMember => ConvertMemberPositioning(data),
				MemberRelatedTo.Plate => ConvertPlatePositioning(data),
				_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(relatedTo))
			};

			// The weld is read from the bag only for member- or plate-related placement;
			// joint-plane placement always gets WeldData.NoWeld().
			var op = new StiffeningMemberOperation
			{
				Name = opCommand.Name,
				IsActive = opCommand.IsActive,
				CrossSection = crossSectionProvider.GetCrossSection(
					data.ReadObject<CssOpCmdProp>(
						1)),
				Length1 = data.ReadDouble(17),
				Length2 = data.ReadDouble(18),
				MirrorY = data.ReadBool(12),
				MirrorZ = data.ReadBool(13),
				Positioning = positioning,
				Weld = relatedTo != MemberRelatedTo.JointPlane
					? WeldDataConverter.ConvertFromLibData(data, materialProvider)
					: WeldData.NoWeld()
			};

			return op;
		}

		/// <summary>
		/// The axis vectors stay zero unless the placement type is Point3D; the three stored points
		/// are copied straight into AxisX, AxisY and AxisZ, not turned into differences between
		/// points.
		/// </summary>
		private static AddedMemberJointPositioning ConvertJointPositioning(LibItemData libData)
		{
			var placementType = libData.ReadEnum<PlacementDefinitionType>(
				36,
				TypeValue.tv_int);

			var axisX = new Vector3D(0, 0, 0);
			var axisY = new Vector3D(0, 0, 0);
			var axisZ = new Vector3D(0, 0, 0);

			if (placementType == PlacementDefinitionType.Point3D)
			{
				var p1 = libData.ReadObject<SyneLin.OpenModel.Geometry3D.Point3D>(
					38);
				var p2 = libData.ReadObject<SyneLin.OpenModel.Geometry3D.Point3D>(
					39);
				var p3 = libData.ReadObject<SyneLin.OpenModel.Geometry3D.Point3D>(
					40);

				axisX = new Vector3D(p1.X, p1.Y, p1.Z);
				axisY = new Vector3D(p2.X, p2.Y, p2.Z);
				axisZ = new Vector3D(p3.X, p3.Y, p3.Z);
			}

			// AngleBeta is stored with the opposite sign, so a stored 30 becomes -30 here, while
			// AngleAlpha and RotationRx are copied unchanged.
			return new AddedMemberJointPositioning
			{
				Eccentricity = new Vector3D(
					libData.ReadDouble(8),
					libData.ReadDouble(9),
					libData.ReadDouble(10)),
				AngleAlpha = libData.ReadDouble(2),
				AngleBeta = -1.0 * libData.ReadDouble(3),
				RotationRx = libData.ReadDouble(4),
				InsertPoint = new Point3D(
					libData.ReadDouble(5),
					libData.ReadDouble(6),
					libData.ReadDouble(7)),
				PlacementDefinition = ConvertPlacement(placementType),
				AxisX = axisX,
				AxisY = axisY,
				AxisZ = axisZ
			};
		}

		/// <summary>
		/// Stored plate and edge indices are one-based and are shifted to zero-based here, so a
		/// stored 1 becomes index 0.
		/// </summary>
		private AddedMemberOnMemberPositioning ConvertMemberPositioning(LibItemData libData)
		{
			var memberData = libData.ReadObject<SelectOpCmdProp>(
				19);
			var plateData = libData.ReadObject<SelectOpCmdProp>(
				20);

			var linkedMember = OperationTargetHelper.ResolveMember(memberData.ActualId, memberMap, operationMap);
			// This can be null when the resolved member target is not one of the three kinds
			// handled by ResolvePlateOfMember.
			var linkedPlate = ResolvePlateOfMember(linkedMember, plateData.ActualId - 1);

			var relPlateId = libData.ReadObject<SelectOpCmdProp>(
				16);

			var mountType = ConvertMountType(libData.ReadEnum<ConnectionPartType>(
				21,
				TypeValue.tv_int));

			// The location is read from key 23 for a flange mount and from key 24 for every other
			// mount type.
			var location = mountType == PlateFunction.Flange
				? ConvertLocation(libData.ReadEnum<PositionCode>(
					23,
					TypeValue.tv_int))
				: ConvertLocation(libData.ReadEnum<PositionCode>(
					24,
					TypeValue.tv_int));

			// Only the Y and Z eccentricities are read; X is always 0.
			return new AddedMemberOnMemberPositioning
			{
				OnMember = linkedMember,
				OnPlate = linkedPlate,
				AddedMemberPlateIndex = relPlateId.ActualId - 1,
				MountType = mountType,
				MountLocation = location,
				PlateEdgeIndex = libData.ReadInt(25) - 1,
				PositionX = libData.ReadDouble(26),
				Rotation = libData.ReadDouble(28),
				Pitch = libData.ReadDouble(29),
				Eccentricity = new Vector3D(
					0.0,
					libData.ReadDouble(9),
					libData.ReadDouble(10))
			};
		}

		/// <summary>
		/// The stored plate reference packs an operation id and a sub-id into one integer. If
		/// operationMap contains that operation, the target gets the operation and uses the sub-id
		/// as the plate index. Otherwise the whole packed value becomes the plate index and
		/// Operation is left unset. Unlike the on-member case, PositionY is read, the mount type
		/// comes from key 22 and the location always comes from key 24.
		/// </summary>
		private AddedMemberOnPlatePositioning ConvertPlatePositioning(LibItemData libData)
		{
			var relPlateId = libData.ReadObject<SelectOpCmdProp>(
				16);
			var memberData = libData.ReadObject<SelectOpCmdProp>(
				20);

			var linkedPlateInt = memberData.ActualId;
			var operationId = (int)ConnectionModelTools.GetOperationId((uint)linkedPlateInt);
			var operationSubId = (int)ConnectionModelTools.GetOperationSubId((uint)linkedPlateInt);

			TargetBase linkedPlate;
			if (operationMap.TryGetValue(operationId, out var operation))
			{
				linkedPlate = new PlateTarget()
				{
					PlateIndex = operationSubId,
					Operation = operation
				};
			}
			else
			{
				linkedPlate = new PlateTarget()
				{
					PlateIndex = linkedPlateInt,
				};
			}

			return new AddedMemberOnPlatePositioning
			{
				OnPlate = linkedPlate,
				AddedMemberPlateIndex = relPlateId.ActualId - 1,
				MountType = ConvertMountType(libData.ReadEnum<ConnectionPartType>(
					22,
					TypeValue.tv_int)),
				MountLocation = ConvertLocation(libData.ReadEnum<PositionCode>(
					24,
					TypeValue.tv_int)),
				PlateEdgeIndex = libData.ReadInt(25) - 1,
				PositionX = libData.ReadDouble(26),
				PositionY = libData.ReadDouble(27),
				Rotation = libData.ReadDouble(28),
				Pitch = libData.ReadDouble(29),
				Eccentricity = new Vector3D(
					0.0,
					libData.ReadDouble(9),
					libData.ReadDouble(10))
			};
		}

		/// <summary>
		/// Each member-target kind is paired with the plate-target kind of the same family and
		/// keeps the member or operation it refers to; any other kind gives null.
		/// </summary>
		private static TargetBase? ResolvePlateOfMember(MemberTargetBase onMember, int plateIndex) => onMember switch
		{
			MemberTarget member => new MemberPlateTarget
			{
				Member = member.Member,
				PlateIndex = plateIndex
			},
			StiffeningMemberTarget stiffeningMember => new StiffeningMemberPlateTarget
			{
				Operation = stiffeningMember.Operation,
				PlateIndex = plateIndex
			},
			NegativeVolumeMemberTarget negativeVolume => new NegativeVolumeMemberPlateTarget
			{
				Operation = negativeVolume.Operation,
				PlateIndex = plateIndex
			},
			_ => null
		};

		/// <summary>
		/// Any placement type other than Point3D, including unknown values, maps to JointPosition.
		/// </summary>
		private static PrideZa.DataModel.Connection.Operations.StiffeningMemberPlacement ConvertPlacement(
			PlacementDefinitionType placementType)
		{
			return placementType switch
			{
				PlacementDefinitionType.StandardMemberGeometry => PrideZa.DataModel.Connection.Operations.StiffeningMemberPlacement.JointPosition,
				PlacementDefinitionType.Point3D => PrideZa.DataModel.Connection.Operations.StiffeningMemberPlacement.UserDefinedPosition,
				_ => PrideZa.DataModel.Connection.Operations.StiffeningMemberPlacement.JointPosition
			};
		}

		/// <summary>
		/// Unknown part types fall back to Web.
		/// </summary>
		private static PlateFunction ConvertMountType(ConnectionPartType partType)
		{
			return partType switch
			{
				ConnectionPartType.Web => PlateFunction.Web,
				ConnectionPartType.Flange => PlateFunction.Flange,
				ConnectionPartType.SpliceOrFrame => PlateFunction.Free,
				_ => PlateFunction.Web
			};
		}

		/// <summary>
		/// Unknown position codes fall back to Bot, whereas the plate converter's version throws.
		/// </summary>
		private static Location ConvertLocation(PositionCode positionCode)
		{
			return positionCode switch
			{
				PositionCode.Bottom => Location.Bot,
				PositionCode.Right => Location.Right,
				PositionCode.Left => Location.Left,
				PositionCode.Top => Location.Top,
				_ => Location.Bot
			};
		}
	}
}
