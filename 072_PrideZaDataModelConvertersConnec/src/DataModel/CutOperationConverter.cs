/*
 * Turns a cut operation into a cut-beam command. Default data comes from one static
 * CommandDefaults built around a CutBeamLibCmd2 with an empty editor context. Each Convert copies
 * that data, then writes the cut member, the cutting target, the remaining part of each, and the
 * cutting method, plane, direction, offset and extension flag. Both welds are written last. Every
 * enum mapping is a closed switch that throws SwitchExpressionException on any value it does not
 * list.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using System;
using System.Collections.Generic;
using ConnectionCmdTypes = SyneLin.Connections.ConnectionCmdTypes;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

/// <summary>
/// Converter CutOperation (DataContract) -> OpCommandData (LibData)
/// </summary>
internal class CutOperationConverter : IOperationConverter
{
    private CutOperation _cutOperation;
    private IDictionary<Guid, int> _memberIdMap;
    private IDictionary<Guid, int> _workPlaneIdsMap;
    private IDictionary<Guid, int> _operationIdMap;
    private IDataContractMaterialProvider _materialProvider;

    /// <summary>
    /// Built once for the type. The command is constructed with an EmptyContextProvider, whose
    /// context returns null or false for every property.
    /// </summary>
    private static readonly CommandDefaults Defaults = new(
        static () => new CutBeamLibCmd2(new EmptyContextProvider()));

    public CutOperationConverter(CutOperation cutOperation, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> workPlaneIdMap,
                                 IDictionary<Guid, int> operationIdMap, IDataContractMaterialProvider materialProvider)
    {
        _cutOperation = cutOperation;
        _memberIdMap = memberIdMap;
        _workPlaneIdsMap = workPlaneIdMap;
        _operationIdMap = operationIdMap;
        _materialProvider = materialProvider;
    }

    public OpCommandData Convert(int operationId)
    {
        var opCommandData = new OpCommandData {
            Id = operationId,
            Data = Defaults.Copy(),
            CommandId = ConnectionCmdTypes.CutBeamCommand2Guid,
            Name = _cutOperation.Name,
            IsActive = _cutOperation.IsActive,
        };
        var libData = opCommandData.Data;

        // ResolveMemberId is given both the member map and the operation map.
        libData.WriteObject(2, new SelectOpCmdProp { ActualId = OperationTargetHelper.ResolveMemberId(_cutOperation.Member, _memberIdMap, _operationIdMap) });
        // Member is cast to TargetBase, which throws InvalidCastException for any other target
        // type. A null remaining part becomes default(ConnectedBy), which ConvertCutPart accepts
        // only if that value is Start or End.
        libData.WriteEnum(16, ConvertCutPart(OperationTargetHelper.GetRemainingPart((TargetBase)_cutOperation.Member).GetValueOrDefault()));
        libData.WriteObject(15, OperationTargetHelper.ToComposite(_cutOperation.CutBy, _memberIdMap, _workPlaneIdsMap, _operationIdMap));
        libData.WriteEnum(17, ConvertCutPart(OperationTargetHelper.GetRemainingPart(_cutOperation.CutBy).GetValueOrDefault()));
        libData.WriteEnum(14, ConvertCuttingMethod(_cutOperation.CuttingMethod));
        libData.WriteBool(19, _cutOperation.ExtendMember);
        libData.WriteEnum(7, ConvertCuttingPlane(_cutOperation.CuttingPlane));
        libData.WriteEnum(8, ConvertDirection(_cutOperation.Direction));
        libData.WriteDouble(3, _cutOperation.Offset);

        // The web weld is written straight into the data, while the flange weld is converted to an
        // object and stored at slot 12.
        WeldDataConverter.ConvertToLibData(_cutOperation.WebsWeld, libData, _materialProvider);
        libData.WriteObject(12, WeldDataConverter.ConvertToObject(_cutOperation.FlangesWeld, _materialProvider));

        return opCommandData;
    }

    /// <summary>
    /// Start maps to First and End maps to Second.
    /// </summary>
    private static CutPart ConvertCutPart(ConnectedBy connectedBy) => connectedBy switch {
        ConnectedBy.Start => CutPart.First,
        ConnectedBy.End => CutPart.Second,
        _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectedBy)),
    };

    /// <summary>
    /// The only public mapping in this class. It handles exactly four methods and throws on
    /// anything else.
    /// </summary>
    public static CutMethod ConvertCuttingMethod(CuttingMethod cuttingMethod) => cuttingMethod switch {
        CuttingMethod.JustToCutFirstElementType => CutMethod.CutFirstProfile,
        CuttingMethod.JustToCutSecondElementType => CutMethod.CutSecondProfile,
        CuttingMethod.CutByFirst => CutMethod.SecondToCOlorOfFirst,
        CuttingMethod.CutBySecond => CutMethod.FirstToCOlorOfSecond,
        _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(cuttingMethod)),
    };

    private static CutOrientation ConvertDirection(CuttingDirection cuttingDirection) => cuttingDirection switch {
        CuttingDirection.Positive => CutOrientation.CutPlane,
        CuttingDirection.Negative => CutOrientation.CutPlaneRotated,
        _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(cuttingDirection)),
    };

    private static DistanceComparison ConvertCuttingPlane(CuttingPlane cuttingPlane) => cuttingPlane switch {
        CuttingPlane.InDistanceFromTopFlangeX => DistanceComparison.ProfileCenter,
        CuttingPlane.InDistanceFromBottomFlangeX => DistanceComparison.FlangeCenter,
        _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(cuttingPlane)),
    };
}
