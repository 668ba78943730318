/*
 * Reads a stored work plane command back into a work plane operation: the method and the side it
 * is related to, the member, plate and related member it is given by, its origin, rotations and
 * normal vector, the fatigue and near-intersection flags and the offset (the OpCmdPropKeys records
 * DataModel.WorkPlaneOperationConverter writes). The finished work plane is entered in the shared
 * work-plane map under the command's id, so that later commands can refer to it. A plate id of 0
 * means no plate.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Common.Geometry3D;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal class WorkPlaneOperationConverter : IOperationConverter
{
    private readonly OpCommandData _opCommand;
    private readonly IDictionary<int, MemberBase> _memberMap;
    private readonly IDictionary<int, Operation> _operationMap;
    private readonly IDictionary<int, WorkPlaneOperation> _workPlaneMap;

    public WorkPlaneOperationConverter(
        OpCommandData opCommand,
        IDictionary<int, MemberBase> memberMap,
        IDictionary<int, Operation> operationMap,
        IDictionary<int, WorkPlaneOperation> workPlaneMap)
    {
        _opCommand = opCommand;
        _memberMap = memberMap;
        _operationMap = operationMap;
        _workPlaneMap = workPlaneMap;
    }

    public Operation Convert()
    {
        LibItemData data = _opCommand.Data;
        int plateId = data.ReadObject<SelectOpCmdProp>((int)OpCmdPropKeys.WORK_PLANE_PLATE).ActualId;
        var workPlane = new WorkPlaneOperation
        {
            Name = _opCommand.Name,
            IsActive = _opCommand.IsActive,
            Method = ConvertMethod(data.ReadEnum<WorkPlaneInputMethod>((int)OpCmdPropKeys.WORK_PLANE_METHOD)),
            RelatedTo = ConvertRelatedTo(data.ReadEnum<MemberRelatedTo>((int)OpCmdPropKeys.WORK_PLANE_RELATEDTO)),
            Member = OperationTargetHelper.ResolveMember(data.ReadObject<SelectOpCmdProp>((int)OpCmdPropKeys.WORK_PLANE_MEMBER).ActualId, _memberMap, _operationMap),
            Plate = plateId == 0 ? null : OperationTargetHelper.DecomposePlateTarget(plateId, _operationMap),
            RelatedMember = OperationTargetHelper.ResolveMember(data.ReadObject<SelectOpCmdProp>((int)OpCmdPropKeys.WORK_PLANE_RELATED_MEMBER).ActualId, _memberMap, _operationMap),
            Origin = new Point3D(
                data.ReadDouble((int)OpCmdPropKeys.WORK_PLANE_ORIGIN_X),
                data.ReadDouble((int)OpCmdPropKeys.WORK_PLANE_ORIGIN_Y),
                data.ReadDouble((int)OpCmdPropKeys.WORK_PLANE_ORIGIN_Z)),
            RotationX = data.ReadDouble((int)OpCmdPropKeys.WORK_PLANE_ROTATION_X),
            RotationY = data.ReadDouble((int)OpCmdPropKeys.WORK_PLANE_ROTATION_Y),
            RotationZ = data.ReadDouble((int)OpCmdPropKeys.WORK_PLANE_ROTATION_Z),
            NormalVector = new Vector3D(
                data.ReadDouble((int)OpCmdPropKeys.WORK_PLANE_NORMAL_VECTOR_X),
                data.ReadDouble((int)OpCmdPropKeys.WORK_PLANE_NORMAL_VECTOR_Y),
                data.ReadDouble((int)OpCmdPropKeys.WORK_PLANE_NORMAL_VECTOR_Z)),
            IsFatigue = data.ReadBool((int)OpCmdPropKeys.WORK_PLANE_FATIGUE),
            OffsetX = data.ReadDouble((int)OpCmdPropKeys.WORK_PLANE_OFFSET),
            NearIntersection = data.ReadBool((int)OpCmdPropKeys.WORK_PLANE_NEAR_INTERSECTION),
        };

        _workPlaneMap.Add(_opCommand.Id, workPlane);
        return workPlane;
    }

    private static WorkPlaneMethod ConvertMethod(WorkPlaneInputMethod method) => method switch
    {
        WorkPlaneInputMethod.Point => WorkPlaneMethod.ByCoordinates3P,
        WorkPlaneInputMethod.Offset => WorkPlaneMethod.ByOffset,
        WorkPlaneInputMethod.Member => WorkPlaneMethod.ByMember,
        _ => throw new SwitchExpressionException(method),
    };

    private static WorkPlaneRelatedTo ConvertRelatedTo(MemberRelatedTo relatedTo) => relatedTo switch
    {
        MemberRelatedTo.Center => WorkPlaneRelatedTo.Center,
        MemberRelatedTo.Left => WorkPlaneRelatedTo.Left,
        MemberRelatedTo.Right => WorkPlaneRelatedTo.Right,
        _ => throw new SwitchExpressionException(relatedTo),
    };
}
