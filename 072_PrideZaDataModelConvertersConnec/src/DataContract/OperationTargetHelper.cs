/*
 * Turns integer reference ids from operation commands into connection-model targets, reading the
 * caller's member, operation and work-plane maps without changing them. ResolveMember decodes one
 * id by its high bits. FromSimple and FromComposite pick a path by required part type, and
 * FromComposite first splits the id into a member id and a plate index. Plates owned by operations
 * go through DecomposePlateTarget or ResolveOperationPlateTarget.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using SyneLin.Connections.Model;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal static class OperationTargetHelper
{
	/// <summary>
	/// Returns null instead of throwing for id 0, for an unknown id or for an operation of an
	/// unexpected type.
	/// </summary>
	public static MemberTargetBase? ResolveMember(int id, IDictionary<int, MemberBase> memberMap, IDictionary<int, Operation> operationMap)
	{
		if (id == 0)
		{
			return null;
		}

		// This bit is tested before 0x10000000, so an id with both bits set takes this branch.
		// Clearing the top three bits gives the operation id, so 0x40000005 yields 5.
		if ((id & 0x40000000) != 0)
		{
			int operationId = id & ~0x70000000;
			if (operationMap.TryGetValue(operationId, out var operation))
			{
				return operation switch
				{
					StiffeningMemberOperation stiffeningMemberOperation => new StiffeningMemberTarget
					{
						Operation = stiffeningMemberOperation
					},
					NegativeVolumeMemberOperation negativeVolumeMemberOperation => new NegativeVolumeMemberTarget
					{
						Operation = negativeVolumeMemberOperation
					},
					_ => null,
				};
			}

			return null;
		}

		if ((id & 0x10000000) != 0)
		{
			// Only the low 16 bits are kept, so 0x10000007 resolves stub operation 7.
			int operationId = id & 0xFFFF;
			if (operationMap.TryGetValue(operationId, out var operation) && operation is StubOperation stubOperation)
			{
				return new StubMemberTarget
				{
					Operation = stubOperation
				};
			}

			return null;
		}

		if (!memberMap.TryGetValue(id, out var memberBase))
		{
			return null;
		}

		return new MemberTarget
		{
			Member = memberBase
		};
	}

	/// <summary>
	/// Auto yields null only for id 0. A nonzero Auto id matches no arm and throws
	/// SwitchExpressionException.
	/// </summary>
	public static TargetBase? FromSimple(SelectOpCmdWithFilterSwitchProp referenceEntity, IDictionary<int, MemberBase> memberMap, IDictionary<int, Operation> operationMap)
	{
		return referenceEntity.PartType switch
		{
			RequiredPartType.Auto when referenceEntity.ActualId == 0 => null,
			RequiredPartType.Plate => DecomposePlateTarget(referenceEntity.ActualId, operationMap),
			RequiredPartType.WorkPlane => throw new NotImplementedException(),
			RequiredPartType.UpperWorkPlane => throw new NotImplementedException(),
			RequiredPartType.LowerWorkPlane => throw new NotImplementedException(),
			RequiredPartType.Any => referenceEntity.ActualId switch
			{
				0 => null,
				_ => ResolveMember(referenceEntity.ActualId, memberMap, operationMap) ?? throw new KeyNotFoundException($"Member or stiffening member not found for id {referenceEntity.ActualId}"),
			},
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException("PartType"),
		};
	}

	public static TargetBase? FromComposite(SelectOpCmdWithFilterSwitchProp referenceEntity, IDictionary<int, MemberBase> memberMap, IDictionary<int, WorkPlaneOperation> workPlaneMap, IDictionary<int, Operation> operationMap)
	{
		// The split runs for every part type, even for those that ignore its outputs.
		LibCmdTools.ExtractBeamAndPlateOfBeamID(referenceEntity.ActualId, out int memberId, out int plateIndex);
		// Unlike FromSimple, Auto is always null here. For Any, a nonnegative plate index gives a
		// plate target and a negative one resolves the whole member. The memberMap and
		// workPlaneMap indexers throw KeyNotFoundException for unknown ids.
		return referenceEntity.PartType switch
		{
			RequiredPartType.Auto => null,
			RequiredPartType.Any => referenceEntity.ActualId switch
			{
				0 => null,
				_ => plateIndex switch
				{
					>= 0 when (memberId & 0x40000000) != 0 => ResolveOperationPlateTarget(memberId & ~0x70000000, plateIndex, operationMap),
					>= 0 when (memberId & 0x10000000) != 0 => ResolveOperationPlateTarget(memberId & 0xFFFF, plateIndex, operationMap),
					>= 0 => new MemberPlateTarget
					{
						Member = memberMap[memberId],
						PlateIndex = plateIndex
					},
					_ => ResolveMember(memberId, memberMap, operationMap) ?? throw new KeyNotFoundException($"Member or stiffening member not found for id {memberId}"),
				},
			},
			RequiredPartType.Plate => DecomposePlateTarget(referenceEntity.ActualId, operationMap),
			RequiredPartType.WorkPlane => new WorkPlaneTarget
			{
				Operation = workPlaneMap[referenceEntity.ActualId]
			},
			RequiredPartType.LowerWorkPlane => throw new NotImplementedException(),
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException("PartType"),
		};
	}

	/// <summary>
	/// Throws when the operation is missing, unlike ResolveMember. The operation's type, not the
	/// bit that led here, picks the target kind.
	/// </summary>
	private static TargetBase ResolveOperationPlateTarget(int operationId, int plateIndex, IDictionary<int, Operation> operationMap)
	{
		if (!operationMap.TryGetValue(operationId, out var operation))
		{
			throw new KeyNotFoundException($"Operation not found for id {operationId}");
		}

		return operation switch
		{
			StiffeningMemberOperation stiffeningMemberOperation => new StiffeningMemberPlateTarget
			{
				Operation = stiffeningMemberOperation,
				PlateIndex = plateIndex
			},
			NegativeVolumeMemberOperation negativeVolumeMemberOperation => new NegativeVolumeMemberPlateTarget
			{
				Operation = negativeVolumeMemberOperation,
				PlateIndex = plateIndex
			},
			StubOperation stubOperation => new StubMemberPlateTarget
			{
				Operation = stubOperation,
				PlateIndex = plateIndex
			},
			_ => throw new System.Runtime.CompilerServices.SwitchExpressionException("operation"),
		};
	}

	/// <summary>
	/// Only stiffening-member targets get the remaining part, as a copy made by with. Other targets
	/// are returned unchanged.
	/// </summary>
	public static MemberTargetBase ApplyRemainingPart(MemberTargetBase member, ConnectedBy remainingPart)
	{
		if (member is StiffeningMemberTarget stiffeningMemberTarget)
		{
			return stiffeningMemberTarget with
			{
				RemainingPart = remainingPart
			};
		}

		return member;
	}

	public static TargetBase ApplyRemainingPart(TargetBase target, ConnectedBy remainingPart)
	{
		if (target is StiffeningMemberTarget stiffeningMemberTarget)
		{
			return stiffeningMemberTarget with
			{
				RemainingPart = remainingPart
			};
		}

		return target;
	}

	/// <summary>
	/// If the operation is absent, the target has no Operation and its PlateIndex holds the whole
	/// composite id, not the sub id.
	/// </summary>
	internal static PlateTarget DecomposePlateTarget(int compositeId, IDictionary<int, Operation> operationMap)
	{
		int operationId = (int)ConnectionModelTools.GetOperationId((uint)compositeId);
		int plateIndex = (int)ConnectionModelTools.GetOperationSubId((uint)compositeId);
		if (operationMap.TryGetValue(operationId, out Operation operation))
		{
			return new PlateTarget
			{
				PlateIndex = plateIndex,
				Operation = operation
			};
		}

		return new PlateTarget
		{
			PlateIndex = compositeId
		};
	}
}
