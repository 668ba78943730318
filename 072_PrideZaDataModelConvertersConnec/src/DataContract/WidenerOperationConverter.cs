/*
 * Reads a stored cross-section widener command back into a widener operation: the member it is on
 * and the part it is related to, the cross-section parts and side it widens, its width, depth and
 * shape, and either the flange (thickness and width, for the shapes with a T, bit 16 of the shape
 * code) or the two dimensions D1 and D2, then the welds (105) and the plate (150 to 152), whose
 * grade falls back on the related part's (the OpCmdPropKeys records DataModel.WidenerOperationConverter
 * writes).
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Targets;
using PrideZa.DataModel.CrossSections;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

/// <summary>
/// Builds the widener in one pass over the command's records. Any unmapped part type, shape or
/// position code throws a SwitchExpressionException, which fails the whole conversion.
/// </summary>
internal class WidenerOperationConverter : IOperationConverter
{
    private readonly OpCommandData _opCommand;
    private readonly IDictionary<int, MemberBase> _memberMap;
    private readonly IDictionary<int, Operation> _operationMap;
    private readonly IModelMaterialProvider _materialProvider;
    /// <summary>
    /// Cross-sections by member id; used only to find the related part's steel grade, which the
    /// plate falls back on.
    /// </summary>
    private readonly IReadOnlyDictionary<Guid, CrossSection> _memberCrossSections;

    public WidenerOperationConverter(
        OpCommandData opCommand,
        IDictionary<int, MemberBase> memberMap,
        IDictionary<int, Operation> operationMap,
        IModelMaterialProvider materialProvider,
        IReadOnlyDictionary<Guid, CrossSection> memberCrossSections)
    {
        _opCommand = opCommand;
        _memberMap = memberMap;
        _operationMap = operationMap;
        _materialProvider = materialProvider;
        _memberCrossSections = memberCrossSections;
    }

    public Operation Convert()
    {
        LibItemData data = _opCommand.Data;
        // Resolved once up front because it is used twice: as the widener's RelatedTo and as the
        // source of the plate's fallback grade.
        TargetBase? relatedTo = OperationTargetHelper.FromSimple(data.ReadObject<SelectOpCmdWithFilterSwitchProp>((int)OpCmdPropKeys.WIDENER_RELATED_TO), _memberMap, _operationMap);
        PlateShapeCode shapeCode = data.ReadEnum<PlateShapeCode>((int)OpCmdPropKeys.CS_WIDENER_SHAPE_TYPE);
        // A shape code with bit 16 set reads the flange thickness and flange width and leaves D1
        // and D2 at 0. A code without that bit reads D1 and D2 and leaves both flange values at 0.
        bool withFlange = ((int)shapeCode & 16) != 0;

        // Only the ActualId of the on-member record is used to find the member.
        return new WidenerOperation
        {
            Name = _opCommand.Name,
            IsActive = _opCommand.IsActive,
            OnMember = OperationTargetHelper.ResolveMember(data.ReadObject<SelectOpCmdProp>((int)OpCmdPropKeys.CS_WIDENER_ON_MEMBER).ActualId, _memberMap, _operationMap),
            RelatedTo = relatedTo,
            CrossSectionParts = ConvertCssParts(data.ReadEnum<ConnectionPartType>((int)OpCmdPropKeys.CS_WIDENER_CSPARTS)),
            Location = ConvertLocation(data.ReadEnum<PositionCode>((int)OpCmdPropKeys.CS_WIDENER_POSITION)),
            Width = data.ReadDouble((int)OpCmdPropKeys.CS_WIDENER_WIDTH),
            Depth = data.ReadDouble((int)OpCmdPropKeys.CS_WIDENER_DEPTH),
            Shape = ConvertShape(shapeCode),
            FlangeThickness = withFlange ? data.ReadObject<PlateMprlData>((int)OpCmdPropKeys.CS_WIDENER_PLATE_T).Thickness : 0,
            FlangeWidth = withFlange ? data.ReadDouble((int)OpCmdPropKeys.CS_WIDENER_FLANGE_WIDTH) : 0,
            DimensionD1 = withFlange ? 0 : data.ReadDouble((int)OpCmdPropKeys.CS_WIDENER_DIMENSIONS_D1),
            DimensionD2 = withFlange ? 0 : data.ReadDouble((int)OpCmdPropKeys.CS_WIDENER_DIMENSIONS_D2),
            AllWelds = WeldDataConverter.ConvertFromLibData(data, _materialProvider),
            PlateData = PlateConverter.ConvertFromLibData(data, _materialProvider, AttachedPartSteelGrade.Of(relatedTo, _memberCrossSections)),
        };
    }

    /// <summary>
    /// The stored Upper part becomes Top; the other names carry over unchanged.
    /// </summary>
    private static WidenerCssParts ConvertCssParts(ConnectionPartType parts) => parts switch
    {
        ConnectionPartType.Both => WidenerCssParts.Both,
        ConnectionPartType.Upper => WidenerCssParts.Top,
        ConnectionPartType.Bottom => WidenerCssParts.Bottom,
        ConnectionPartType.Left => WidenerCssParts.Left,
        ConnectionPartType.Right => WidenerCssParts.Right,
        _ => throw new SwitchExpressionException(parts),
    };

    /// <summary>
    /// Only these four shape codes are accepted; the bit test above is made on the raw code before
    /// this mapping runs.
    /// </summary>
    private static WidenerShape ConvertShape(PlateShapeCode shape) => shape switch
    {
        PlateShapeCode.C1 => WidenerShape.TOnly,
        PlateShapeCode.C2 => WidenerShape.RectanglePlusTopT,
        PlateShapeCode.M1 => WidenerShape.Rectangle,
        PlateShapeCode.T3 => WidenerShape.TrapezoidPlusTopT,
        _ => throw new SwitchExpressionException(shape),
    };

    /// <summary>
    /// Each of the four position codes maps to the location of the same name.
    /// </summary>
    private static Location ConvertLocation(PositionCode position) => position switch
    {
        PositionCode.Top => Location.Top,
        PositionCode.Left => Location.Left,
        PositionCode.Right => Location.Right,
        PositionCode.Bottom => Location.Bottom,
        _ => throw new SwitchExpressionException(position),
    };
}
