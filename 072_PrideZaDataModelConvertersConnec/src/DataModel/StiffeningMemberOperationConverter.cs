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
			OpCommandData val = new OpCommandData
			{
				Id = operationId,
				Data = Defaults.Copy(),
				CommandId = ConnectionCmdTypes.AddedMemberCommandGuid,
				Name = operation.Name,
				IsActive = operation.IsActive
			};
			LibItemData data = val.Data;
			// The common fields are written before the mode switch, so every mode writer can rely
			// on them being present.
			data.WriteObject((ushort)1, crossSectionProvider.GetCrossSection(operation.CrossSection));
			// For a null or unknown positioning, ConvertRelatedTo throws here, before the switch
			// below is reached.
			data.WriteEnum((ushort)15, ConvertRelatedTo(operation.Positioning));
			data.WriteEnum((ushort)34, AddedMemberType.Plate);
			data.WriteEnum((ushort)31, DefineBy.Points);
			data.WriteBool((ushort)12, operation.MirrorY);
			data.WriteBool((ushort)13, operation.MirrorZ);
			switch (operation.Positioning)
			{
			case AddedMemberJointPositioning positioning4:
				ConvertJointMode(data, positioning4);
				break;
			case AddedMemberOnMemberPositioning positioning3:
				ConvertMemberMode(data, positioning3);
				break;
			case AddedMemberOnPlatePositioning positioning2:
				ConvertPlateMode(data, positioning2);
				break;
			default:
				throw new global::System.Runtime.CompilerServices.SwitchExpressionException("Positioning");
			}
			return val;
		}

		private void ConvertJointMode(LibItemData libData, AddedMemberJointPositioning joint)
		{
			libData.WriteDouble((ushort)2, joint.AngleAlpha);
			// The beta angle is stored with its sign flipped, so a beta of 30 is written as -30.
			libData.WriteDouble((ushort)3, -1.0 * joint.AngleBeta);
			libData.WriteDouble((ushort)4, joint.RotationRx);
			libData.WriteDouble((ushort)5, joint.InsertPoint.X);
			libData.WriteDouble((ushort)6, joint.InsertPoint.Y);
			libData.WriteDouble((ushort)7, joint.InsertPoint.Z);
			libData.WriteDouble((ushort)8, joint.Eccentricity.X);
			libData.WriteDouble((ushort)9, joint.Eccentricity.Y);
			libData.WriteDouble((ushort)10, joint.Eccentricity.Z);
			// Both lengths are written by every mode writer, not in Convert, so each mode writes
			// them after its own fields.
			libData.WriteDouble((ushort)17, operation.Length1);
			libData.WriteDouble((ushort)18, operation.Length2);
			RsPlacementDefinitionType value = ConvertPlacement(joint.PlacementDefinition);
			libData.WriteEnum((ushort)36, value);
			// The three axis vectors are written only for the local-axis placement; with plain
			// angles the keys keep their template values.
			if (value == RsPlacementDefinitionType.ByAnglesAndLocalAxis)
			{
				libData.WriteObject((ushort)38, new Point3D
				{
					X = joint.AxisX.X,
					Y = joint.AxisX.Y,
					Z = joint.AxisX.Z
				});
				libData.WriteObject((ushort)39, new Point3D
				{
					X = joint.AxisY.X,
					Y = joint.AxisY.Y,
					Z = joint.AxisY.Z
				});
				libData.WriteObject((ushort)40, new Point3D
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
			libData.WriteEnum((ushort)36, RsPlacementDefinitionType.ByAngles);
			// With no OnMember target, key 19 is left untouched rather than written with a
			// placeholder.
			if (member.OnMember != null)
			{
				SelectOpCmdProp val = new SelectOpCmdProp();
				val.ActualId = OperationTargetHelper.ResolveMemberId(member.OnMember, memberIdMap, operationIdMap);
				libData.WriteObject((ushort)19, val);
			}
			WritePlateOfMember(libData, member.OnPlate);
			// Flange maps to Web, and only Web sends the location to key 23; None and
			// HorizontalStiffener send it to key 24.
			ConnectionPartType val2 = ConvertMountType(member.MountType);
			libData.WriteEnum((ushort)21, val2);
			if (val2 == ConnectionPartType.Web)
			{
				libData.WriteEnum((ushort)23, ConvertLocation(member.MountLocation));
			}
			else
			{
				libData.WriteEnum((ushort)24, ConvertLocation(member.MountLocation));
			}
			// Edge indices are shifted by one on output, so edge 0 is written as 1.
			libData.WriteInt((ushort)25, member.PlateEdgeIndex + 1);
			libData.WriteDouble((ushort)26, member.PositionX);
			libData.WriteDouble((ushort)29, member.Pitch);
			libData.WriteDouble((ushort)28, member.Rotation);
			// Only the Y and Z eccentricities are written here; the X component is used in joint
			// mode alone.
			libData.WriteDouble((ushort)9, member.Eccentricity.Y);
			libData.WriteDouble((ushort)10, member.Eccentricity.Z);
			WriteAddedMemberPlate(libData, member.AddedMemberPlateIndex);
			libData.WriteDouble((ushort)17, operation.Length1);
			libData.WriteDouble((ushort)18, operation.Length2);
			if (operation.Weld != null)
			{
				WeldDataConverter.ConvertToLibData(operation.Weld, libData, materialProvider);
			}
		}

		private void ConvertPlateMode(LibItemData libData, AddedMemberOnPlatePositioning plate)
		{
			libData.WriteEnum((ushort)36, RsPlacementDefinitionType.ByAngles);
			// The plate reference is written only when OnPlate is a PlateTarget; any other target
			// type, or null, leaves key 20 unset.
			if (plate.OnPlate is PlateTarget target)
			{
				SelectOpCmdProp val = new SelectOpCmdProp();
				val.ActualId = OperationTargetHelper.RecomposePlateId(target, operationIdMap);
				libData.WriteObject((ushort)20, val);
			}
			// Unlike member mode, the mount type goes to key 22 and the location always goes to
			// key 24, whatever the mount type.
			libData.WriteEnum((ushort)22, ConvertMountType(plate.MountType));
			libData.WriteEnum((ushort)24, ConvertLocation(plate.MountLocation));
			libData.WriteInt((ushort)25, plate.PlateEdgeIndex + 1);
			libData.WriteDouble((ushort)26, plate.PositionX);
			// PositionY is written only in plate mode.
			libData.WriteDouble((ushort)27, plate.PositionY);
			libData.WriteDouble((ushort)29, plate.Pitch);
			libData.WriteDouble((ushort)28, plate.Rotation);
			libData.WriteDouble((ushort)9, plate.Eccentricity.Y);
			libData.WriteDouble((ushort)10, plate.Eccentricity.Z);
			WriteAddedMemberPlate(libData, plate.AddedMemberPlateIndex);
			libData.WriteDouble((ushort)17, operation.Length1);
			libData.WriteDouble((ushort)18, operation.Length2);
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
			int value = onPlate switch
			{
				MemberPlateTarget plate => plate.PlateIndex, 
				NegativeVolumeMemberPlateTarget plate => plate.PlateIndex, 
				_ => -1, 
			};
			SelectOpCmdProp val = new SelectOpCmdProp();
			// Editor ids are one higher than the source indices: PlateIndex 2 is written as 3.
			val.ActualId = value + 1;
			libData.WriteObject((ushort)20, val);
		}

		/// <summary>
		/// Applies the same shift by one, so an index of -1 is written as 0.
		/// </summary>
		private static void WriteAddedMemberPlate(LibItemData libData, int addedMemberPlateIndex)
		{
			SelectOpCmdProp val = new SelectOpCmdProp();
			val.ActualId = addedMemberPlateIndex + 1;
			libData.WriteObject((ushort)16, val);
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
