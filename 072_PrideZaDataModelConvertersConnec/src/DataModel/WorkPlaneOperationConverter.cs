/*
 * Builds the work-plane command record for the connection library from one WorkPlaneOperation.
 * Convert first records the operation's Guid against the numeric id in the work-plane map supplied
 * by the caller, the one map this class adds to itself. The member and operation maps are used to
 * resolve the selected members and the optional plate. It then writes the method, reference side,
 * member, plate, origin, rotations, normal vector, fatigue flag, related member, offset and
 * intersection flag under their OpCmdPropKeys keys, with each vector split into X, Y and Z
 * entries.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class WorkPlaneOperationConverter : IOperationConverter
{
    /// <summary>
    /// Static and shared by all instances, so every record starts from defaults built around a
    /// WorkPlaneCmd with an empty context provider.
    /// </summary>
    private static readonly CommandDefaults Defaults = new (() => new WorkPlaneCmd(new EmptyContextProvider()));

    private readonly WorkPlaneOperation _workPlaneOperation;
    private readonly IDictionary<Guid, int> _memberIdMap;
    private readonly IDictionary<Guid, int> _operationIdMap;
    /// <summary>
    /// Convert fills this map with Guid-to-id pairs. The dictionary belongs to the caller, so its
    /// entries outlive this converter.
    /// </summary>
    private readonly IDictionary<Guid, int> _workPlaneIdMap;

    public WorkPlaneOperationConverter(
        WorkPlaneOperation workPlaneOperation,
        IDictionary<Guid, int> memberIdMap,
        IDictionary<Guid, int> operationIdMap,
        IDictionary<Guid, int> workPlaneIdMap)
    {
        _workPlaneOperation = workPlaneOperation;
        _memberIdMap = memberIdMap;
        _operationIdMap = operationIdMap;
        _workPlaneIdMap = workPlaneIdMap;
    }

    public OpCommandData Convert(int operationId)
    {
        // Registration comes first, so the pair stays recorded even if a later switch throws.
        // IDictionary.Add throws ArgumentException when the Guid is already present, so converting
        // the same work-plane operation twice into one map fails.
        _workPlaneIdMap.Add(_workPlaneOperation.Id, operationId);

        var data = new OpCommandData
        {
            Id = operationId,
            Data = Defaults.Copy(),
            CommandId = ConnectionCmdTypes.WorkPlaneCommandGuid,
            Name = _workPlaneOperation.Name,
            IsActive = _workPlaneOperation.IsActive,
        };

        LibItemData libData = data.Data;

        // Method and reference side are mapped to library enums and written as integers. An
        // unlisted value throws before anything else is written.
        libData.WriteEnum((int)OpCmdPropKeys.WORK_PLANE_METHOD, ConvertMethod(_workPlaneOperation.Method), TypeValue.E_INT);
        libData.WriteEnum((int)OpCmdPropKeys.WORK_PLANE_RELATEDTO, ConvertRelatedTo(_workPlaneOperation.RelatedTo), TypeValue.E_INT);
        libData.WriteObject<SelectOpCmdProp>((int)OpCmdPropKeys.WORK_PLANE_MEMBER, new SelectOpCmdProp
        {
            ActualId = OperationTargetHelper.ResolveMemberId(_workPlaneOperation.Member, _memberIdMap, _operationIdMap),
        });

        // A null plate writes nothing here, and the remaining keys are written either way.
        WritePlate(libData);

        libData.WriteDouble((int)OpCmdPropKeys.WORK_PLANE_ORIGIN_X, _workPlaneOperation.Origin.X);
        libData.WriteDouble((int)OpCmdPropKeys.WORK_PLANE_ORIGIN_Y, _workPlaneOperation.Origin.Y);
        libData.WriteDouble((int)OpCmdPropKeys.WORK_PLANE_ORIGIN_Z, _workPlaneOperation.Origin.Z);

        libData.WriteDouble((int)OpCmdPropKeys.WORK_PLANE_ROTATION_X, _workPlaneOperation.RotationX);
        libData.WriteDouble((int)OpCmdPropKeys.WORK_PLANE_ROTATION_Y, _workPlaneOperation.RotationY);
        libData.WriteDouble((int)OpCmdPropKeys.WORK_PLANE_ROTATION_Z, _workPlaneOperation.RotationZ);

        libData.WriteDouble((int)OpCmdPropKeys.WORK_PLANE_NORMAL_VECTOR_X, _workPlaneOperation.NormalVector.X);
        libData.WriteDouble((int)OpCmdPropKeys.WORK_PLANE_NORMAL_VECTOR_Y, _workPlaneOperation.NormalVector.Y);
        libData.WriteDouble((int)OpCmdPropKeys.WORK_PLANE_NORMAL_VECTOR_Z, _workPlaneOperation.NormalVector.Z);

        // The fatigue flag and the near-intersection flag are stored as booleans, and the related
        // member is resolved like the main member.
        libData.WriteBool((int)OpCmdPropKeys.WORK_PLANE_FATIGUE, _workPlaneOperation.IsFatigue);

        libData.WriteObject<SelectOpCmdProp>((int)OpCmdPropKeys.WORK_PLANE_RELATED_MEMBER, new SelectOpCmdProp
        {
            ActualId = OperationTargetHelper.ResolveMemberId(_workPlaneOperation.RelatedMember, _memberIdMap, _operationIdMap),
        });

        // Only the X component of the offset is written, as a single double under
        // WORK_PLANE_OFFSET.
        libData.WriteDouble((int)OpCmdPropKeys.WORK_PLANE_OFFSET, _workPlaneOperation.OffsetX);
        libData.WriteBool((int)OpCmdPropKeys.WORK_PLANE_NEAR_INTERSECTION, _workPlaneOperation.NearIntersection);

        return data;
    }

    /// <summary>
    /// Writes the plate selection only when the operation has one; otherwise WORK_PLANE_PLATE keeps
    /// whatever the defaults hold. The plate id is recomposed from the target and the operation map
    /// alone, without the member map.
    /// </summary>
    private void WritePlate(LibItemData libData)
    {
        var plateTarget = _workPlaneOperation.Plate;
        if (plateTarget is null)
        {
            return;
        }

        libData.WriteObject<SelectOpCmdProp>((int)OpCmdPropKeys.WORK_PLANE_PLATE, new SelectOpCmdProp
        {
            ActualId = OperationTargetHelper.RecomposePlateId(plateTarget, _operationIdMap),
        });
    }

    /// <summary>
    /// ByCoordinates3P maps to Point, ByOffset to Offset and ByMember to Member. Any other value
    /// throws SwitchExpressionException.
    /// </summary>
    private static WorkPlaneInputMethod ConvertMethod(WorkPlaneMethod workPlaneMethod)
    {
        return workPlaneMethod switch
        {
            WorkPlaneMethod.ByCoordinates3P => WorkPlaneInputMethod.Point,
            WorkPlaneMethod.ByOffset => WorkPlaneInputMethod.Offset,
            WorkPlaneMethod.ByMember => WorkPlaneInputMethod.Member,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(workPlaneMethod)),
        };
    }

    /// <summary>
    /// Center, Left and Right map one to one, and any other side throws.
    /// </summary>
    private static MemberRelatedTo ConvertRelatedTo(WorkPlaneRelatedTo relatedTo)
    {
        return relatedTo switch
        {
            WorkPlaneRelatedTo.Center => MemberRelatedTo.Center,
            WorkPlaneRelatedTo.Left => MemberRelatedTo.Left,
            WorkPlaneRelatedTo.Right => MemberRelatedTo.Right,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(relatedTo)),
        };
    }
}
