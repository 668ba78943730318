/*
 * Reads a stored general weld command (first or second version) back into a weld operation, or
 * into a contact operation when the command holds a contact (record 12): the first part and its
 * edge indices (15, 5), the second plate's surface and edge index (16, 10), where the weld is made
 * (11), and for a weld the weld (105) with its continual or intermittent geometry (106 to 110).
 * The records are those DataModel.WeldOperationConverter and DataModel.ContactOperationConverter
 * write.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using CI.Common;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.Materials.Welding;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal class WeldOperationConverter : IOperationConverter
{
    private readonly OpCommandData _opCommand;
    private readonly IDictionary<int, MemberBase> _memberMap;
    private readonly IDictionary<int, WorkPlaneOperation> _workPlaneMap;
    private readonly IDictionary<int, Operation> _operationMap;
    private readonly IModelMaterialProvider _materialProvider;

    public WeldOperationConverter(
        OpCommandData opCommand,
        IDictionary<int, MemberBase> memberMap,
        IDictionary<int, WorkPlaneOperation> workPlaneMap,
        IDictionary<int, Operation> operationMap,
        IModelMaterialProvider materialProvider)
    {
        _opCommand = opCommand;
        _memberMap = memberMap;
        _workPlaneMap = workPlaneMap;
        _operationMap = operationMap;
        _materialProvider = materialProvider;
    }

    public Operation Convert()
    {
        LibItemData data = _opCommand.Data;
        TargetBase? memberOrPlate = OperationTargetHelper.FromComposite(data.ReadObject<SelectOpCmdWithFilterSwitchProp>(15), _memberMap, _workPlaneMap, _operationMap);
        TargetBase? secondPlate = FromWeldSurface(data.ReadObject<SelectOpCmdWithFilterSwitchProp>(16));
        IReadOnlyList<int> firstEdges = (data.ReadObject<Integers>(5) ?? new Integers()).ToImmutableList();
        int secondEdge = data.ReadInt(10);
        WeldPlacement placement = ConvertPlacement(data.ReadEnum<GeneralWeldPlacement>(11));

        if (data.ReadEnum<WeldOrContact>(12) == WeldOrContact.Contact)
        {
            return new ContactOperation
            {
                Name = _opCommand.Name,
                IsActive = _opCommand.IsActive,
                MemberOrPlate = memberOrPlate,
                SecondPlate = secondPlate,
                Placement = placement,
                FirstPlateEdgeIndex = firstEdges,
                SecondPlateEdgeIndex = secondEdge,
            };
        }

        return new WeldOperation
        {
            Name = _opCommand.Name,
            IsActive = _opCommand.IsActive,
            MemberOrPlate = memberOrPlate,
            SecondPlate = secondPlate,
            Placement = placement,
            FirstPlateEdgeIndex = firstEdges,
            SecondPlateEdgeIndex = secondEdge,
            Weld = ReadWeld(data),
        };
    }

    /// <summary>An intermittent weld (106) carries its offsets, segment length and gap; a continual one is the plain weld.</summary>
    private WeldData? ReadWeld(LibItemData data)
    {
        WeldData? weld = WeldDataConverter.ConvertFromLibData(data, _materialProvider);
        if (weld == null || !data.TryReadEnum(106, out WeldGeometryType geometry) || geometry != WeldGeometryType.Intermittent)
        {
            return weld;
        }

        return new IntermittentWeldData
        {
            Size = weld.Size,
            Type = weld.Type,
            Material = weld.Material,
            BeginOffset = data.ReadDouble(107),
            EndOffset = data.ReadDouble(108),
            Length = data.ReadDouble(109),
            Gap = data.ReadDouble(110),
        };
    }

    /// <summary>A member surface is kept as a member selection (Beam), any other part as a composite one.</summary>
    private TargetBase? FromWeldSurface(SelectOpCmdWithFilterSwitchProp surface) =>
        surface.PartType == RequiredPartType.Beam
            ? surface.ActualId == 0 ? null : OperationTargetHelper.ResolveMember(surface.ActualId, _memberMap, _operationMap)
            : OperationTargetHelper.FromComposite(surface, _memberMap, _workPlaneMap, _operationMap);

    private static WeldPlacement ConvertPlacement(GeneralWeldPlacement placement) => placement switch
    {
        GeneralWeldPlacement.InWorkshop => WeldPlacement.InWorkshop,
        GeneralWeldPlacement.OnSite => WeldPlacement.OnSite,
        GeneralWeldPlacement.Edge => WeldPlacement.Edge,
        GeneralWeldPlacement.Plane => WeldPlacement.Plane,
        _ => throw new SwitchExpressionException(placement),
    };
}
