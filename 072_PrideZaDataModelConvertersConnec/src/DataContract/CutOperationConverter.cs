/*
 * Builds a CutOperation from one stored cut command by reading numbered properties out of the
 * command's LibItemData. Convert first resolves the member to cut (property 2) and the cutting
 * target (property 15) through OperationTargetHelper against the shared member, work-plane and
 * operation maps. It then narrows each of them to the part chosen by properties 16 and 17. Next it
 * copies the name and active state, translates the method, plane and direction enums through the
 * private switch mappers, and converts the two welds with the material provider. Any enum value a
 * mapper does not list stops the conversion with a SwitchExpressionException.
 */
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

internal class CutOperationConverter : IOperationConverter
{
    private readonly OpCommandData _opCommand;
    /// <summary>
    /// The constructor stores the caller's dictionaries by reference, and Convert uses them only
    /// for lookups.
    /// </summary>
    private readonly IDictionary<int, MemberBase> _memberMap;
    private readonly IDictionary<int, WorkPlaneOperation> _workPlaneMap;
    private readonly IDictionary<int, Operation> _operationMap;
    private readonly IModelMaterialProvider _materialProvider;

    public CutOperationConverter(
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

        // ── Targets ──────────────────────────────────────────────────────────

        // ID 2 = "Member" (the member to be cut)
        MemberTargetBase member = OperationTargetHelper.ResolveMember(
            data.ReadObject<SelectOpCmdProp>(2).ActualId, _memberMap, _operationMap);
        // The part from property 16 is applied only after the member is resolved, so the target
        // first names the whole member and is then restricted to it; CutPart.Angle gives Part1 and
        // Profile gives Part2.
        member = OperationTargetHelper.ApplyRemainingPart(member, ConvertCutPart(data.ReadEnum<CutPart>(16)));

        // ID 15 = "Cut by" (composite of operation selector + filter enum)
        TargetBase? cutBy = OperationTargetHelper.FromComposite(
            data.ReadObject<SelectOpCmdWithFilterSwitchProp>(15), _memberMap, _workPlaneMap, _operationMap);
        // Property 17 picks the part of the cutting target independently of the member's part, and
        // the target passed here is declared nullable.
        cutBy = OperationTargetHelper.ApplyRemainingPart(cutBy, ConvertCutPart(data.ReadEnum<CutPart>(17)));

        // ── Settings ─────────────────────────────────────────────────────────

        var operation = new CutOperation();

        operation.Name     = _opCommand.Name;
        operation.IsActive = _opCommand.IsActive;
        operation.Member   = member;
        operation.CutBy    = cutBy;

        // CutMethod.Cut becomes KeepSection; the other three methods map to values of the same
        // name.
        operation.CuttingMethod = ConvertCuttingMethod(data.ReadEnum<CutMethod>(14));

        operation.ExtendMember = data.ReadBoolOrDefault(19, false);

        // Property 7 is stored as a DistanceComparison, and only its Vertical or Horizontal value
        // is used here to pick the cutting plane.
        operation.CuttingPlane = ConvertCuttingPlane(data.ReadEnum<DistanceComparison>(7));
        // CutOrientation.Axis becomes Longitudinal.
        operation.Direction    = ConvertDirection(data.ReadEnum<CutOrientation>(8));
        operation.Offset       = data.ReadDouble(3);

        // WeldDataConverter reads the web weld from the whole command data, while the flange weld
        // on the next line comes from the single weld object stored under property 12.
        operation.WebsWeld = WeldDataConverter.ConvertFromLibData(data, _materialProvider);

        operation.FlangesWeld = WeldDataConverter.ConvertFromObject(data.ReadObject<WeldDataCmdProp>(12), _materialProvider);

        return operation;
    }

    private static ConnectedBy ConvertCutPart(CutPart cutPart) => cutPart switch
    {
        CutPart.Angle   => ConnectedBy.Part1,
        CutPart.Profile => ConnectedBy.Part2,
        _               => throw new SwitchExpressionException(nameof(cutPart)),
    };

    private static CuttingMethod ConvertCuttingMethod(CutMethod cutMethod) => cutMethod switch
    {
        CutMethod.UpperSegment => CuttingMethod.UpperSegment,
        CutMethod.LowerSegment => CuttingMethod.LowerSegment,
        CutMethod.Cut          => CuttingMethod.KeepSection,
        CutMethod.HollowCut    => CuttingMethod.HollowCut,
        _                      => throw new SwitchExpressionException(nameof(cutMethod)),
    };

    private static CuttingDirection ConvertDirection(CutOrientation cutOrientation) => cutOrientation switch
    {
        CutOrientation.Perpendicular => CuttingDirection.Perpendicular,
        CutOrientation.Axis          => CuttingDirection.Longitudinal,
        _                            => throw new SwitchExpressionException(nameof(cutOrientation)),
    };

    private static CuttingPlane ConvertCuttingPlane(DistanceComparison distanceComparison) => distanceComparison switch
    {
        DistanceComparison.Vertical   => CuttingPlane.Vertical,
        DistanceComparison.Horizontal => CuttingPlane.Horizontal,
        _                             => throw new SwitchExpressionException(nameof(distanceComparison)),
    };
}
