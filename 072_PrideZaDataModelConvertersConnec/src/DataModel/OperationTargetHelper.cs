/*
 * Turns operation targets from the design model into the engine's integer ids and selection
 * entries. Plain members resolve through the member map. Members created by stiffening-member,
 * negative-volume and stub operations resolve through the operation map plus a fixed offset.
 * Plates of an operation are recomposed from the operation's id and the plate index. ToComposite
 * and ToSimple wrap these ids in SelectOpCmdWithFilterSwitchProp with a part type, and
 * ToWeldSurface chooses between the two.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using SyneLin.Connections.Model;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal static class OperationTargetHelper
{
	/// <summary>
	/// These offsets are added to a mapped operation id. For example, operation id 7 becomes 7 +
	/// 0x40000000 = 0x40000007, and a stub operation with id 7 becomes 0x10000007. The
	/// stiffening-member and negative-volume offsets have the same value.
	/// </summary>
	private const int StiffeningMemberBookmark = 0x40000000;
	private const int NegativeVolumeMemberBookmark = 0x40000000;
	private const int StubMemberBookmark = 0x10000000;

	/// <summary>
	/// Returns a bare integer id rather than a selection entry. Member targets use the member map,
	/// operation-owned members use their operation id plus the matching offset, and a null target
	/// gives 0. Lookups use the indexer, so an id missing from its map throws KeyNotFoundException
	/// instead of falling back to 0 as MappedId does.
	/// </summary>
	public static int ResolveMemberId(
		MemberTargetBase? target,
		IDictionary<Guid, int> memberIdMap,
		IDictionary<Guid, int> operationIdMap) => target switch
		{
			MemberTarget { Member: var member } => memberIdMap[member.Id],
			StiffeningMemberTarget { Operation: var soperation } => operationIdMap[soperation.Id] + StiffeningMemberBookmark,
			NegativeVolumeMemberTarget { Operation: var neoperation } => operationIdMap[neoperation.Id] + NegativeVolumeMemberBookmark,
			StubMemberTarget { Operation: var stoperation } => operationIdMap[stoperation.Id] + StubMemberBookmark,
			null => 0,
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(target)
		};

	/// <summary>
	/// Each member-like arm builds a composite from a beam id and a plate index, passing -1 when
	/// the whole member is targeted rather than one of its plates. PlateTarget goes through
	/// RecomposePlateId. WorkPlaneTarget goes through MappedId, so an unknown or null work plane
	/// gives 0 instead of throwing. A null target gives id 0 with the default part type.
	/// </summary>
	public static SelectOpCmdWithFilterSwitchProp ToComposite(
		TargetBase operationTarget,
		IDictionary<Guid, int> memberIdMap,
		IDictionary<Guid, int> workPlaneIdMap,
		IDictionary<Guid, int> operationIdMap) => operationTarget switch
		{
			StiffeningMemberTarget { Operation: var stiffeningMemberOperation } => new SelectOpCmdWithFilterSwitchProp
			{
				ActualId = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(operationIdMap[stiffeningMemberOperation.Id] + StiffeningMemberBookmark, -1),
				PartType = RequiredPartType.Beam
			},
			StiffeningMemberPlateTarget { Operation: var stiffeningMemberOperation, PlateIndex: var smplIndex } => new SelectOpCmdWithFilterSwitchProp
			{
				ActualId = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(operationIdMap[stiffeningMemberOperation.Id] + StiffeningMemberBookmark, smplIndex),
				PartType = RequiredPartType.Beam
			},
			NegativeVolumeMemberTarget { Operation: var negativeVolumeMemberOperation } => new SelectOpCmdWithFilterSwitchProp
			{
				ActualId = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(operationIdMap[negativeVolumeMemberOperation.Id] + NegativeVolumeMemberBookmark, -1),
				PartType = RequiredPartType.Beam
			},
			NegativeVolumeMemberPlateTarget { Operation: var negativeVolumeMemberOperation, PlateIndex: var nevplIndex } => new SelectOpCmdWithFilterSwitchProp
			{
				ActualId = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(operationIdMap[negativeVolumeMemberOperation.Id] + NegativeVolumeMemberBookmark, nevplIndex),
				PartType = RequiredPartType.Beam
			},
			StubMemberTarget { Operation: var stubMemberOperation } => new SelectOpCmdWithFilterSwitchProp
			{
				ActualId = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(operationIdMap[stubMemberOperation.Id] + StubMemberBookmark, -1),
				PartType = RequiredPartType.Beam
			},
			StubMemberPlateTarget { Operation: var stubMemberOperation, PlateIndex: var splIndex } => new SelectOpCmdWithFilterSwitchProp
			{
				ActualId = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(operationIdMap[stubMemberOperation.Id] + StubMemberBookmark, splIndex),
				PartType = RequiredPartType.Beam
			},
			MemberPlateTarget { Member: var memberPlateTarget, PlateIndex: var mplIndex } => new SelectOpCmdWithFilterSwitchProp
			{
				ActualId = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(memberIdMap[memberPlateTarget.Id], mplIndex),
				PartType = RequiredPartType.Beam
			},
			MemberTarget { Member: var member } => new SelectOpCmdWithFilterSwitchProp
			{
				ActualId = LibCmdTools.CreateCompositeID_BeamAndPlateOfBeam(memberIdMap[member.Id], -1),
				PartType = RequiredPartType.Beam
			},
			PlateTarget plateTarget => new SelectOpCmdWithFilterSwitchProp
			{
				ActualId = RecomposePlateId(plateTarget, operationIdMap),
				PartType = RequiredPartType.Plate
			},
			WorkPlaneTarget { Operation: var workPlaneOperation } => new SelectOpCmdWithFilterSwitchProp
			{
				ActualId = MappedId(workPlaneOperation?.Id, workPlaneIdMap),
				PartType = RequiredPartType.WorkPlane
			},
			null => new SelectOpCmdWithFilterSwitchProp
			{
				ActualId = 0,
				PartType = default
			},
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(operationTarget)
		};

	/// <summary>
	/// Members, stiffening members and stub members are given as plain beam ids. Negative-volume
	/// members, all plate kinds and work planes take the composite form.
	/// </summary>
	public static SelectOpCmdWithFilterSwitchProp ToWeldSurface(TargetBase operationTarget, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> workPlaneIdMap, IDictionary<Guid, int> operationIdMap)
	{
		if (operationTarget is MemberTarget or StiffeningMemberTarget or StubMemberTarget)
		{
			return ToSimple(operationTarget, memberIdMap, operationIdMap);
		}
		else
		{
			return ToComposite(operationTarget, memberIdMap, workPlaneIdMap, operationIdMap);
		}
	}

	/// <summary>
	/// A null id and an id missing from the map both return 0, the same value an id explicitly
	/// mapped to 0 would return.
	/// </summary>
	public static int MappedId(Guid? id, IDictionary<Guid, int> entityMap)
	{
		if (id == null)
		{
			return 0;
		}

		if (entityMap.TryGetValue(id.Value, out var mappedId))
		{
			return mappedId;
		}

		return 0;
	}

	/// <summary>
	/// Produces ids without composition. Members and operation-owned members map to their plain id
	/// plus any offset, and plates still go through RecomposePlateId. A plate of a member,
	/// stiffening member, negative-volume member or stub throws NotSupportedException. A null
	/// target gives id 0 with PartType left at its default.
	/// </summary>
	public static SelectOpCmdWithFilterSwitchProp ToSimple(TargetBase operationTarget, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> operationIdMap) => operationTarget switch
{
	StiffeningMemberTarget { Operation: var stiffeningMemberOperation } => new SelectOpCmdWithFilterSwitchProp
	{
		ActualId = operationIdMap[stiffeningMemberOperation.Id] + StiffeningMemberBookmark,
		PartType = RequiredPartType.Beam
	},
	NegativeVolumeMemberTarget { Operation: var negativeVolumeMemberOperation } => new SelectOpCmdWithFilterSwitchProp
	{
		ActualId = operationIdMap[negativeVolumeMemberOperation.Id] + NegativeVolumeMemberBookmark,
		PartType = RequiredPartType.Beam
	},
	StubMemberTarget { Operation: var stubMemberOperation } => new SelectOpCmdWithFilterSwitchProp
	{
		ActualId = operationIdMap[stubMemberOperation.Id] + StubMemberBookmark,
		PartType = RequiredPartType.Beam
	},
	StiffeningMemberPlateTarget => throw new NotSupportedException(),
	NegativeVolumeMemberPlateTarget => throw new NotSupportedException(),
	StubMemberPlateTarget => throw new NotSupportedException(),
	MemberPlateTarget => throw new NotSupportedException(),
	MemberTarget { Member: var member } => new SelectOpCmdWithFilterSwitchProp
	{
		ActualId = memberIdMap[member.Id],
		PartType = RequiredPartType.Beam
	},
	PlateTarget plateTarget => new SelectOpCmdWithFilterSwitchProp
	{
		ActualId = RecomposePlateId(plateTarget, operationIdMap),
		PartType = RequiredPartType.Plate
	},
	null => new SelectOpCmdWithFilterSwitchProp
	{
		ActualId = 0
	},
	_ => throw new System.Runtime.CompilerServices.SwitchExpressionException(operationTarget)
};

	/// <summary>
	/// Only a stiffening-member target carries a remaining part; any other target, including null,
	/// gives null. The two overloads differ only in the static type they accept.
	/// </summary>
	public static ConnectedBy? GetRemainingPart(MemberTargetBase target) => target is StiffeningMemberTarget soTarget ? soTarget.RemainingPart : null;

	public static ConnectedBy? GetRemainingPart(TargetBase target) => target is StiffeningMemberTarget soTarget ? soTarget.RemainingPart : null;

	public static int RecomposePlateId(PlateTarget plateTarget, IDictionary<Guid, int> operationIdMap)
	{
		return RecomposePlateId(plateTarget.Operation, plateTarget.PlateIndex, operationIdMap);
	}

	/// <summary>
	/// A null operation returns the plate index unchanged. Otherwise the operation id comes from
	/// MappedId, so an unmapped operation contributes 0. Both values are reinterpreted as unsigned
	/// in the default unchecked context, so a plate index of -1 is passed as 4294967295. The
	/// unsigned result is then cast back to int.
	/// </summary>
	public static int RecomposePlateId(Operation? operation, int plateIndex, IDictionary<Guid, int> operationIdMap)
	{
		if (operation == null)
		{
			return plateIndex;
		}
		int entityActualId = MappedId(operation.Id, operationIdMap);
		var recomposedOperationId = (uint)entityActualId;
		var normalizedPlateIndex = (uint)plateIndex;
		return (int)ConnectionModelTools.GetIdentifier(recomposedOperationId, normalizedPlateIndex);
	}
}
