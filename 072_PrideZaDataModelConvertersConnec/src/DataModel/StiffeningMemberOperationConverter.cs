/*
 * Builds editor command data for a stiffening member. The command always carries the added-member
 * command id, a plate member type and points-based definition. Convert starts from a shared
 * template of defaults, writes the fields common to every placement, then hands the same
 * LibItemData to one mode writer chosen by the positioning's runtime type. The two id maps are
 * read only when a member or plate target must be turned into an editor id. Each private enum
 * mapper throws on a value it has no case for, so an unmapped input ends the conversion instead of
 * writing a partial command.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Positioning;
using PrideZa.DataModel.Connection.Targets;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.WsLib;
using RsLocation = SyneLin.Connections.Data.PositionCode;
using RsMemberRelatedTo = SyneLin.Connections.Data.MemberRelatedTo;
using RsPlacementDefinitionType = SyneLin.Connections.Data.PlacementDefinitionType;

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
	internal class StiffeningMemberOperationConverter : IOperationConverter
	{
		/// <summary>
		/// Template shared by every instance, built from a plate-type added-member command with an
		/// empty context provider; Convert reads it through Copy rather than writing into it.
		/// </summary>
		private static readonly CommandDefaults Defaults = new CommandDefaults(() => new global::ConModeler.ConnectionPlugIn.AddedMemberCmd(new EmptyContextProvider(), AddedMemberType.Plate));

		private readonly StiffeningMemberOperation operation;

		/// <summary>
		/// Read only in member mode, through OperationTargetHelper.ResolveMemberId.
		/// </summary>
		private readonly IDictionary<Guid, int> memberIdMap;

		/// <summary>
		/// Used both to resolve a member target and to recompose a plate target id.
		/// </summary>
		private readonly IDictionary<Guid, int> operationIdMap;

		private readonly IDataContractCrossSectionProvider crossSectionProvider;

		private readonly IDataContractMaterialProvider materialProvider;

		public StiffeningMemberOperationConverter(StiffeningMemberOperation operation, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> operationIdMap, IDataContractCrossSectionProvider crossSectionProvider, IDataContractMaterialProvider materialProvider)
		{
			this.operation = operation;
			this.memberIdMap = memberIdMap;
			this.operationIdMap = operationIdMap;
			this.crossSectionProvider = crossSectionProvider;
			this.materialProvider = materialProvider;
		}

		public OpCommandData Convert(int operationId)
		{
			OpCommandData opCommandData = new OpCommandData
			{
				Id = operationId,
				Data = Defaults.Copy(),
				CommandId = ConnectionCmdTypes.AddedMemberCommandGuid,
				Name = operation.Name,
				IsActive = operation.IsActive
			};
			LibItemData data = opCommandData.Data;
			// The common fields are written before the mode switch, so every mode writer can rely
			// on them being present.
			data.WriteObject(1, crossSectionProvider.GetCrossSection(operation.CrossSection));
			// For a null or unknown positioning, ConvertRelatedTo throws here, before the switch
			// below is reached.
			data.WriteEnum(15, ConvertRelatedTo(operation.Positioning));
			data.WriteEnum(34, AddedMemberType.Plate);
			data.WriteEnum(31, DefineBy.Points);
			data.WriteBool(12, operation.MirrorY);
			data.WriteBool(13, operation.MirrorZ);
			switch (operation.Positioning)
			{
			case AddedMemberJointPositioning jointPositioning:
				ConvertJointMode(data, jointPositioning);
				break;
			case AddedMemberOnMemberPositioning memberPositioning:
				ConvertMemberMode(data, memberPositioning);
				break;
			case AddedMemberOnPlatePositioning platePositioning:
				ConvertPlateMode(data, platePositioning);
				break;
			default:
				throw new global::System.Runtime.CompilerServices.SwitchExpressionException("Positioning");
			}
			return opCommandData;
		}

		private void ConvertJointMode(LibItemData libData, AddedMemberJointPositioning joint)
		{
			libData.WriteDouble(2, joint.AngleAlpha);
			// The beta angle is stored with its sign flipped, so a beta of 30 is written as -30.
			libData.WriteDouble(3, -1.0 * joint.AngleBeta);
			libData.WriteDouble(4, joint.RotationRx);
			libData.WriteDouble(5, joint.InsertPoint.X);
			libData.WriteDouble(6, joint.InsertPoint.Y);
			libData.WriteDouble(7, joint.InsertPoint.Z);
			libData.WriteDouble(8, joint.Eccentricity.X);
			libData.WriteDouble(9, joint.Eccentricity.Y);
			libData.WriteDouble(10, joint.Eccentricity.Z);
			// Both lengths are written by every mode writer, not in Convert, so each mode writes
			// them after its own fields.
			libData.WriteDouble(17, operation.Length1);
			libData.WriteDouble(18, operation.Length2);
			RsPlacementDefinitionType placementDefinitionType = ConvertPlacement(joint.PlacementDefinition);
			libData.WriteEnum(36, placementDefinitionType);
			// The three axis vectors are written only for the local-axis placement; with plain
			// angles the keys keep their template values.
			if (placementDefinitionType == RsPlacementDefinitionType.ByAnglesAndLocalAxis)
			{
				libData.WriteObject(38, new Point3D
				{
					X = joint.AxisX.X,
					Y = joint.AxisX.Y,
					Z = joint.AxisX.Z
				});
				libData.WriteObject(39, new Point3D
				{
					X = joint.AxisY.X,
					Y = joint.AxisY.Y,
					Z = joint.AxisY.Z
				});
				libData.WriteObject(40, new Point3D
				{
					X = joint.AxisZ.X,
					Y = joint.AxisZ.Y,
					Z = joint.AxisZ.Z
				});
			}
		}

		private void ConvertMemberMode(LibItemData libData, AddedMemberOnMemberPositioning member)
		{
			// Member mode always uses plain angles and never writes the local axes.
			libData.WriteEnum(36, RsPlacementDefinitionType.ByAngles);
			// With no OnMember target, key 19 is left untouched rather than written with a
			// placeholder.
			if (member.OnMember != null)
			{
				SelectOpCmdProp memberData = new SelectOpCmdProp();
				memberData.ActualId = OperationTargetHelper.ResolveMemberId(member.OnMember, memberIdMap, operationIdMap);
				libData.WriteObject(19, memberData);
			}
			WritePlateOfMember(libData, member.OnPlate);
			// Flange maps to Web, and only Web sends the location to key 23; None and
			// HorizontalStiffener send it to key 24.
			ConnectionPartType mountType = ConvertMountType(member.MountType);
			libData.WriteEnum(21, mountType);
			if (mountType == ConnectionPartType.Web)
			{
				libData.WriteEnum(23, ConvertLocation(member.MountLocation));
			}
			else
			{
				libData.WriteEnum(24, ConvertLocation(member.MountLocation));
			}
			// Edge indices are shifted by one on output, so edge 0 is written as 1.
			libData.WriteInt(25, member.PlateEdgeIndex + 1);
			libData.WriteDouble(26, member.PositionX);
			libData.WriteDouble(29, member.Pitch);
			libData.WriteDouble(28, member.Rotation);
			// Only the Y and Z eccentricities are written here; the X component is used in joint
			// mode alone.
			libData.WriteDouble(9, member.Eccentricity.Y);
			libData.WriteDouble(10, member.Eccentricity.Z);
			WriteAddedMemberPlate(libData, member.AddedMemberPlateIndex);
			libData.WriteDouble(17, operation.Length1);
			libData.WriteDouble(18, operation.Length2);
			if (operation.Weld != null)
			{
				WeldDataConverter.ConvertToLibData(operation.Weld, libData, materialProvider);
			}
		}

		private void ConvertPlateMode(LibItemData libData, AddedMemberOnPlatePositioning plate)
		{
			libData.WriteEnum(36, RsPlacementDefinitionType.ByAngles);
			// The plate reference is written only when OnPlate is a PlateTarget; any other target
			// type, or null, leaves key 20 unset.
			if (plate.OnPlate is PlateTarget target)
			{
				SelectOpCmdProp plateData = new SelectOpCmdProp();
				plateData.ActualId = OperationTargetHelper.RecomposePlateId(target, operationIdMap);
				libData.WriteObject(20, plateData);
			}
			// Unlike member mode, the mount type goes to key 22 and the location always goes to
			// key 24, whatever the mount type.
			libData.WriteEnum(22, ConvertMountType(plate.MountType));
			libData.WriteEnum(24, ConvertLocation(plate.MountLocation));
			libData.WriteInt(25, plate.PlateEdgeIndex + 1);
			libData.WriteDouble(26, plate.PositionX);
			// PositionY is written only in plate mode.
			libData.WriteDouble(27, plate.PositionY);
			libData.WriteDouble(29, plate.Pitch);
			libData.WriteDouble(28, plate.Rotation);
			libData.WriteDouble(9, plate.Eccentricity.Y);
			libData.WriteDouble(10, plate.Eccentricity.Z);
			WriteAddedMemberPlate(libData, plate.AddedMemberPlateIndex);
			libData.WriteDouble(17, operation.Length1);
			libData.WriteDouble(18, operation.Length2);
			if (operation.Weld != null)
			{
				WeldDataConverter.ConvertToLibData(operation.Weld, libData, materialProvider);
			}
		}

		/// <summary>
		/// Always writes key 20, so member mode sets a plate reference even when no plate target is
		/// given.
		/// </summary>
		private static void WritePlateOfMember(LibItemData libData, TargetBase onPlate)
		{
			// Any target that is not one of the two member-plate kinds, null included, yields -1,
			// which becomes 0 after the shift below.
			int plateIndex = onPlate switch
			{
				MemberPlateTarget plate => plate.PlateIndex, 
				NegativeVolumeMemberPlateTarget plate => plate.PlateIndex, 
				_ => -1, 
			};
			SelectOpCmdProp plateData = new SelectOpCmdProp();
			// Editor ids are one higher than the source indices: PlateIndex 2 is written as 3.
			plateData.ActualId = plateIndex + 1;
			libData.WriteObject(20, plateData);
		}

		/// <summary>
		/// Applies the same shift by one, so an index of -1 is written as 0.
		/// </summary>
		private static void WriteAddedMemberPlate(LibItemData libData, int addedMemberPlateIndex)
		{
			SelectOpCmdProp addedMemberPlateData = new SelectOpCmdProp();
			addedMemberPlateData.ActualId = addedMemberPlateIndex + 1;
			libData.WriteObject(16, addedMemberPlateData);
		}

		/// <summary>
		/// The related-to value follows only the positioning's runtime type and must agree with the
		/// mode writer that Convert picks.
		/// </summary>
		private static RsMemberRelatedTo ConvertRelatedTo(AddedMemberPositioning positioning)
		{
			return positioning switch
			{
				AddedMemberJointPositioning _ => RsMemberRelatedTo.Members, 
				AddedMemberOnMemberPositioning _ => RsMemberRelatedTo.MemberPlates, 
				AddedMemberOnPlatePositioning _ => RsMemberRelatedTo.ConnectionPlates, 
				_ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException("positioning"), 
			};
		}

		private static RsPlacementDefinitionType ConvertPlacement(StiffeningMemberPlacement placement)
		{
			return placement switch
			{
				StiffeningMemberPlacement.ByAngles => RsPlacementDefinitionType.ByAngles, 
				StiffeningMemberPlacement.ByAnglesAndLocalAxis => RsPlacementDefinitionType.ByAnglesAndLocalAxis, 
				_ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException("placement"), 
			};
		}

		/// <summary>
		/// Only three plate functions are mapped; any other value throws.
		/// </summary>
		private static ConnectionPartType ConvertMountType(PlateFunction mountType)
		{
			return mountType switch
			{
				PlateFunction.Unspecified => ConnectionPartType.None, 
				PlateFunction.Flange => ConnectionPartType.Web, 
				PlateFunction.NonWorking => ConnectionPartType.HorizontalStiffener, 
				_ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException("mountType"), 
			};
		}

		private static RsLocation ConvertLocation(Location location)
		{
			return location switch
			{
				Location.Up => RsLocation.Up, 
				Location.Bottom => RsLocation.Bottom, 
				Location.Left => RsLocation.Left, 
				Location.Right => RsLocation.Right, 
				_ => throw new global::System.Runtime.CompilerServices.SwitchExpressionException("location"), 
			};
		}
	}
}
