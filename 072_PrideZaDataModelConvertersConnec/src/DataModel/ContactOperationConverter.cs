/*
 * Turns a contact operation into a general-weld command whose weld-or-contact switch is set to
 * Contact. Starting from a copy of the general-weld defaults, it writes the placement, the first
 * target with its edge index, and the second plate with its edge index. Targets are resolved to
 * numbers through the member, work-plane and operation maps.
 */
using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.Operations;
using System;
using System.Collections.Generic;
using ConnectionCmdTypes = SyneLin.Connections.ConnectionCmdTypes;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

/// <summary>
/// Converter ContactOperation (DataContract) -> OpCommandData (LibData)
/// </summary>
internal class ContactOperationConverter : IOperationConverter
{
    private ContactOperation _contactOperation;
    private IDictionary<Guid, int> _memberIdMap;
    private IDictionary<Guid, int> _workPlaneIdsMap;
    private IDictionary<Guid, int> _operationIdMap;

    public ContactOperationConverter(ContactOperation contactOperation, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> workPlaneIdMap,
                                 IDictionary<Guid, int> operationIdMap)
    {
        _contactOperation = contactOperation;
        _memberIdMap = memberIdMap;
        _workPlaneIdsMap = workPlaneIdMap;
        _operationIdMap = operationIdMap;
    }

    public OpCommandData Convert(int operationId)
    {
        var opCommandData = new OpCommandData {
            Id = operationId,
            Data = CommandDefaults.GeneralWeld.Copy(),
            CommandId = ConnectionCmdTypes.GeneralWeldCommand2Guid,
            Name = _contactOperation.Name,
            IsActive = _contactOperation.IsActive,
        };
        var libData = opCommandData.Data;

        libData.WriteEnum(11, ConvertPlacement(_contactOperation.Placement));
        libData.WriteEnum(12, WeldOrContact.Contact);
        libData.WriteObject(15, OperationTargetHelper.ToComposite(_contactOperation.MemberOrPlate,
            _memberIdMap, _workPlaneIdsMap, _operationIdMap));
        // The first edge index is wrapped in an Integers object, while the second plate's edge
        // index at slot 10 is written as a plain int.
        var edgeIndex = new CI.Common.Integers(_contactOperation.FirstPlateEdgeIndex);
        libData.WriteObject(5, edgeIndex);
        libData.WriteObject(16, OperationTargetHelper.ToWeldSurface(_contactOperation.SecondPlate,
            _memberIdMap, _workPlaneIdsMap, _operationIdMap));
        libData.WriteInt(10, _contactOperation.SecondPlateEdgeIndex);
        return opCommandData;
    }

    /// <summary>
    /// Only Edge and Plane are mapped. Any other value, such as an undefined value cast to the
    /// enum, throws SwitchExpressionException. Nothing in ConnectionConverter catches it, so the
    /// whole conversion stops.
    /// </summary>
    private static SyneLin.Connections.Data.GeneralWeldPlacement ConvertPlacement(WeldPlacement placement) => placement switch {
        WeldPlacement.Edge => SyneLin.Connections.Data.GeneralWeldPlacement.Edge,
        WeldPlacement.Plane => SyneLin.Connections.Data.GeneralWeldPlacement.Plane,
        _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(placement)),
    };
}
