/*
 * Builds the connection engine's command record for one negative-volume member operation. Convert
 * starts from the shared default command data and writes the fields every placement needs:
 * section, related-to kind, added-member kind, definition mode and mirroring. It then branches on
 * the positioning's runtime type and writes the joint, member or plate placement fields. The
 * member and operation id maps given at construction turn target references into the engine's
 * numeric ids. Each private enum mapper throws for a value it does not list, so an unsupported
 * positioning, placement, mount type or location stops the whole conversion.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Positioning;
using PrideZa.DataModel.Connection.Targets;
using ConModeler.ConnectionPlugIn;
using SyneLin.WsBasicTypes;
using PrideZa.DataModel.Converters.CrossSections;
using SyneLin.Connections.Model;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

/// <summary>
/// The dataContract converter for the <see cref="NegativeVolumeMemberOperation"/>.
/// </summary>
internal class NegativeVolumeMemberOperationConverter : IOperationConverter
{
	/// <summary>
	/// Built once and shared by every converter instance, from a command with an empty context and
	/// the member-intersection type; Convert seeds each command's data from it.
	/// </summary>
	private static readonly CommandDefaults Defaults = new CommandDefaults(() => new NegativeVolumeLibCmd(new EmptyContextProvider(), NvolType.FromMemberIntersection));

	private NegativeVolumeMemberOperation _operation;
	/// <summary>
	/// Used with the operation id map to resolve member and plate targets into engine ids.
	/// </summary>
	private IDictionary<Guid, int> _memberIdMap;
	private IDictionary<Guid, int> _operationIdMap;
	private IDataContractCrossSectionProvider _crossSectionProvider;

	/// <summary>
	/// Initializes a new instance of the <see cref="NegativeVolumeMemberOperationConverter"/> class.
	/// </summary>
	/// <param name="operation">The operation.</param>
	/// <param name="crossSectionProvider">Blackbone to convert <see cref="T:PrideZa.DataModel.Connection.CrossSections.CrossSection" />.</param>
	public NegativeVolumeMemberOperationConverter(NegativeVolumeMemberOperation operation, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> operationIdMap, IDataContractCrossSectionProvider crossSectionProvider)
	{
		_operation = operation;
		_memberIdMap = memberIdMap;
		_operationIdMap = operationIdMap;
		_crossSectionProvider = crossSectionProvider;
	}

	/// <summary>
	/// Converts the model into a dataContract format.
	/// </summary>
	/// <returns>The command.</returns>
	public OpCommandData Convert(int operationId)
	{
		// The command id comes from the caller, not from the operation, so the caller must keep
		// ids unique across operations.
		OpCommandData opCommandData = new OpCommandData
		{
			Id = operationId,
			Data = Defaults.Copy(),
			CommandId = ConnectionCmdTypes.NegativeVolumeCommandGuid,
			Name = _operation.Name,
			IsActive = _operation.IsActive
		};
		LibItemData data = opCommandData.Data;
		// Written again with the same type the defaults were built from, so the record states it
		// explicitly.
		data.WriteEnum(9999, NvolType.FromMemberIntersection);
		data.WriteObject(1, _crossSectionProvider.GetCrossSection(_operation.CrossSection));
		// ConvertRelatedTo type-tests the same three positionings as the switch below. A null or
		// unknown positioning therefore already throws here, before any placement field is
		// written.
		data.WriteEnum(15, ConvertRelatedTo(_operation.Positioning));
		data.WriteEnum(34, AddedMemberType.AddingIntoHole);
		data.WriteEnum(31, DefineBy.System);
		data.WriteBool(12, _operation.MirrorY);
		data.WriteBool(13, _operation.MirrorZ);
		AddedMemberPositioning positioning = _operation.Positioning;
		switch (positioning)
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
				throw new SwitchExpressionException("Positioning");
		}
		return opCommandData;
	}

	private void ConvertJointMode(LibItemData libData, AddedMemberJointPositioning joint)
	{
		libData.WriteDouble(2, joint.AngleAlpha);
		// Beta is stored with its sign flipped; a saved beta of 30 is written as -30.
		libData.WriteDouble(3, -1.0 * joint.AngleBeta);
		libData.WriteDouble(4, joint.RotationRx);
		libData.WriteDouble(5, joint.InsertPoint.X);
		libData.WriteDouble(6, joint.InsertPoint.Y);
		libData.WriteDouble(7, joint.InsertPoint.Z);
		libData.WriteDouble(8, joint.Eccentricity.X);
		libData.WriteDouble(9, joint.Eccentricity.Y);
		libData.WriteDouble(10, joint.Eccentricity.Z);
		// Both lengths go to the same keys in all three placement modes.
		libData.WriteDouble(17, _operation.Length1);
		libData.WriteDouble(18, _operation.Length2);
		PlacementDefinitionType placementDefinitionType = ConvertPlacement(joint.PlacementDefinition);
		libData.WriteEnum(36, placementDefinitionType);
		// The three axis vectors are written only for a plane placement. For an axis placement,
		// keys 38 to 40 keep whatever the defaults hold.
		if (placementDefinitionType == PlacementDefinitionType.PlaneXZ)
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
		// Member and plate placements always use the axis definition, whatever the operation
		// stores.
		libData.WriteEnum(36, PlacementDefinitionType.AxisX);
		// With no member target, key 19 is left as in the defaults rather than written.
		if (member.OnMember != null)
		{
			libData.WriteObject(19, new SelectOpCmdProp
			{
				ActualId = OperationTargetHelper.ResolveMemberId(member.OnMember, _memberIdMap, _operationIdMap)
			});
		}
		// Always writes key 20, even when there is no plate target.
		WritePlateOfMember(libData, member.OnPlate);
		ConnectionPartType connectionPartType = ConvertMountType(member.MountType);
		libData.WriteEnum(21, connectionPartType);
		// A stiffener's location goes to key 23, while backing and shim locations go to key 24.
		if (connectionPartType == ConnectionPartType.Stiffener)
		{
			libData.WriteEnum(23, ConvertLocation(member.MountLocation));
		}
		else
		{
			libData.WriteEnum(24, ConvertLocation(member.MountLocation));
		}
		// The engine numbers edges from one, so saved edge 0 is written as 1.
		libData.WriteInt(25, member.PlateEdgeIndex + 1);
		libData.WriteDouble(26, member.PositionX);
		libData.WriteDouble(29, member.Pitch);
		libData.WriteDouble(28, member.Rotation);
		// Only the Y and Z eccentricity are written in this mode; key 8 keeps its default.
		libData.WriteDouble(9, member.Eccentricity.Y);
		libData.WriteDouble(10, member.Eccentricity.Z);
		WriteAddedMemberPlate(libData, member.AddedMemberPlateIndex);
		libData.WriteDouble(17, _operation.Length1);
		libData.WriteDouble(18, _operation.Length2);
	}

	private void ConvertPlateMode(LibItemData libData, AddedMemberOnPlatePositioning plate)
	{
		libData.WriteEnum(36, PlacementDefinitionType.AxisX);
		// Only a PlateTarget is resolved. A null or other target leaves key 20 unwritten.
		if (plate.OnPlate is PlateTarget onPlate)
		{
			libData.WriteObject(20, new SelectOpCmdProp
			{
				ActualId = OperationTargetHelper.RecomposePlateId(onPlate, _operationIdMap)
			});
		}
		// Plate mode writes the mount type to key 22 and always puts the location in key 24,
		// stiffener or not.
		libData.WriteEnum(22, ConvertMountType(plate.MountType));
		libData.WriteEnum(24, ConvertLocation(plate.MountLocation));
		libData.WriteInt(25, plate.PlateEdgeIndex + 1);
		libData.WriteDouble(26, plate.PositionX);
		// Only plate mode writes a second position coordinate.
		libData.WriteDouble(27, plate.PositionY);
		libData.WriteDouble(29, plate.Pitch);
		libData.WriteDouble(28, plate.Rotation);
		libData.WriteDouble(9, plate.Eccentricity.Y);
		libData.WriteDouble(10, plate.Eccentricity.Z);
		WriteAddedMemberPlate(libData, plate.AddedMemberPlateIndex);
		libData.WriteDouble(17, _operation.Length1);
		libData.WriteDouble(18, _operation.Length2);
	}

	private static void WritePlateOfMember(LibItemData libData, TargetBase? onPlate)
	{
		// Picks the plate index from either plate target kind; any other or missing target gives
		// -1. With the one-based shift below, index 2 is written as 3 and no plate is written as
		// 0.
		int? plateIndex = onPlate switch
		{
			PrideZa.DataModel.Connection.Targets.MemberPlateTarget memberPlateTarget => memberPlateTarget.PlateIndex, 
			PrideZa.DataModel.Connection.Targets.NegativeVolumeMemberPlateTarget negativeVolumeMemberPlateTarget => negativeVolumeMemberPlateTarget.PlateIndex, 
			_ => -1, 
		};
		libData.WriteObject(20, new SelectOpCmdProp
		{
			ActualId = plateIndex.Value + 1
		});
	}

	/// <summary>
	/// Shifts the zero-based plate index to the engine's one-based id, so 0 becomes 1.
	/// </summary>
	private static void WriteAddedMemberPlate(LibItemData libData, int addedMemberPlateIndex)
	{
		libData.WriteObject(16, new SelectOpCmdProp
		{
			ActualId = addedMemberPlateIndex + 1
		});
	}

	private static MemberRelatedTo ConvertRelatedTo(AddedMemberPositioning positioning)
	{
		switch (positioning)
		{
			case AddedMemberJointPositioning _:
				return MemberRelatedTo.Joint;
			case AddedMemberOnMemberPositioning _:
				return MemberRelatedTo.Member;
			case AddedMemberOnPlatePositioning _:
				return MemberRelatedTo.Plate;
			default:
				throw new SwitchExpressionException("positioning");
		}
	}

	/// <summary>
	/// The saved axis placement maps to the X-axis definition; other values throw.
	/// </summary>
	private static PlacementDefinitionType ConvertPlacement(StiffeningMemberPlacement placement)
	{
		return placement switch
		{
			StiffeningMemberPlacement.Axis => PlacementDefinitionType.AxisX,
			StiffeningMemberPlacement.PlaneXZ => PlacementDefinitionType.PlaneXZ,
			_ => throw new SwitchExpressionException("placement"),
		};
	}

	/// <summary>
	/// Only web stiffener, backing and shim are supported; any other plate function throws.
	/// </summary>
	private static ConnectionPartType ConvertMountType(PlateFunction mountType)
	{
		return mountType switch
		{
			PlateFunction.WebStiffener => ConnectionPartType.Stiffener,
			PlateFunction.Backing => ConnectionPartType.Backing,
			PlateFunction.Shim => ConnectionPartType.Shim,
			_ => throw new SwitchExpressionException("mountType"),
		};
	}

	/// <summary>
	/// Each location maps to the position code of the same name; other values throw.
	/// </summary>
	private static PositionCode ConvertLocation(PrideZa.DataModel.Connection.Geometry.Location location)
	{
		return location switch
		{
			PrideZa.DataModel.Connection.Geometry.Location.Left => PositionCode.Left,
			PrideZa.DataModel.Connection.Geometry.Location.Top => PositionCode.Top,
			PrideZa.DataModel.Connection.Geometry.Location.Right => PositionCode.Right,
			PrideZa.DataModel.Connection.Geometry.Location.Bottom => PositionCode.Bottom,
			_ => throw new SwitchExpressionException("location"),
		};
	}
}
