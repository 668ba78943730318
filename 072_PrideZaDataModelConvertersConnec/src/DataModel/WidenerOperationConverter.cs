/*
 * Builds the column-widener command record for the connection library from one WidenerOperation.
 * Convert starts a record from the shared defaults and stamps it with the supplied numeric id. It
 * then resolves the target and related members through the Guid-to-id maps given to the
 * constructor and writes every widener property under its OpCmdPropKeys key. The shape decides
 * which dimension keys are filled, and welds and plates are written last by their own converters,
 * using the material provider. The private switch helpers map model enums onto library codes and
 * throw on any value they do not list.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsBasicTypes.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Connection.Services;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class WidenerOperationConverter : IOperationConverter
{
    /// <summary>
    /// Static, so every converter instance starts its command data from the same defaults, built
    /// around a WidenerLibCmd with an empty context provider.
    /// </summary>
    private static readonly CommandDefaults Defaults = new (() => new WidenerLibCmd(new EmptyContextProvider()));
    private const double MillimetresPerMetre = 1000;
    private readonly WidenerOperation _widenerOperation;
    private readonly IDictionary<Guid, int> _memberIdMap;
    private readonly IDictionary<Guid, int> _operationIdMap;
    private readonly IDataContractMaterialProvider _materialProvider;

    public WidenerOperationConverter(
        WidenerOperation widenerOperation,
        IDictionary<Guid, int> memberIdMap,
        IDictionary<Guid, int> operationIdMap,
        IDataContractMaterialProvider materialProvider)
    {
        _widenerOperation = widenerOperation;
        _memberIdMap = memberIdMap;
        _operationIdMap = operationIdMap;
        _materialProvider = materialProvider;
    }

    /// <summary>
    /// Returns a new record on each call, with operationId as its Id and the column-widener command
    /// id, so the caller decides the numbering.
    /// </summary>
    public OpCommandData Convert(int operationId)
    {
        var data = new OpCommandData
        {
            Id = operationId,
            Data = Defaults.Copy(),
            CommandId = ConnectionCmdTypes.ColumnWidenerCommandGuid,
            Name = _widenerOperation.Name,
            IsActive = _widenerOperation.IsActive,
        };

        LibItemData libData = data.Data;
        // The member the widener sits on is stored as a selection whose ActualId is the numeric id
        // resolved from the operation's target through both maps.
        libData.WriteObject<SelectOpCmdProp>((int)OpCmdPropKeys.CS_WIDENER_ON_MEMBER, new SelectOpCmdProp
        {
            ActualId = OperationTargetHelper.ResolveMemberId(_widenerOperation.OnMember, _memberIdMap, _operationIdMap),
        });

        libData.WriteObject<SelectOpCmdWithFilterSwitchProp>(
            (int)OpCmdPropKeys.WIDENER_RELATED_TO,
            OperationTargetHelper.ToSimple(_widenerOperation.RelatedTo, _memberIdMap, _operationIdMap));

        // Enum values are first mapped to the library's own enum types and then written as
        // integers (TypeValue.E_INT).
        libData.WriteEnum((int)OpCmdPropKeys.CS_WIDENER_CSPARTS, ConvertCssParts(_widenerOperation.CrossSectionParts), TypeValue.E_INT);
        libData.WriteEnum((int)OpCmdPropKeys.CS_WIDENER_POSITION, ConvertLocation(_widenerOperation.Location), TypeValue.E_INT);
        libData.WriteDouble((int)OpCmdPropKeys.CS_WIDENER_WIDTH, _widenerOperation.Width);
        libData.WriteDouble((int)OpCmdPropKeys.CS_WIDENER_DEPTH, _widenerOperation.Depth);

        var shapeType = ConvertShape(_widenerOperation.Shape);
        libData.WriteEnum((int)OpCmdPropKeys.CS_WIDENER_SHAPE_TYPE, shapeType, TypeValue.E_INT);

        // Bit 16 of the library shape code picks the key set. When it is set, plate thickness and
        // flange width are written; when it is clear, only D1 and D2 are written. The set that is
        // not chosen is left as it came from the defaults.
        if (((int)shapeType & 16) != 0)
        {
            // Thickness is stored as a plate cross-section named by its size times 1000 with two
            // decimals, for example 0.012 gives 12 and the string "12.00". FlangeWidth beside it
            // is written unscaled.
            libData.WriteObject<SyneLin.WsLibCssService.PlateMprlData>(
                (int)OpCmdPropKeys.CS_WIDENER_PLATE_T,
                SyneLin.WsLibCssService.SimpleCssFactory.Plate_T((_widenerOperation.FlangeThickness * MillimetresPerMetre).ToString("F2")));
            libData.WriteDouble((int)OpCmdPropKeys.CS_WIDENER_FLANGE_WIDTH, _widenerOperation.FlangeWidth);
        }
        else
        {
            libData.WriteDouble((int)OpCmdPropKeys.CS_WIDENER_DIMENSIONS_D1, _widenerOperation.DimensionD1);
            libData.WriteDouble((int)OpCmdPropKeys.CS_WIDENER_DIMENSIONS_D2, _widenerOperation.DimensionD2);
        }

        // Welds and plate data go into the same libData after the widener's own keys.
        WeldDataConverter.ConvertToLibData(_widenerOperation.AllWelds, libData, _materialProvider);
        PlateConverter.ConvertToLibData(_widenerOperation.PlateData, libData, _materialProvider);

        return data;
    }

    /// <summary>
    /// Top maps to Upper and the other parts keep their names. Any other value, including an
    /// undefined cast, throws SwitchExpressionException and aborts Convert.
    /// </summary>
    private static ConnectionPartType ConvertCssParts(WidenerCssParts cssParts)
    {
        return cssParts switch
        {
            WidenerCssParts.Both => ConnectionPartType.Both,
            WidenerCssParts.Top => ConnectionPartType.Upper,
            WidenerCssParts.Bottom => ConnectionPartType.Bottom,
            WidenerCssParts.Left => ConnectionPartType.Left,
            WidenerCssParts.Right => ConnectionPartType.Right,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(cssParts)),
        };
    }

    /// <summary>
    /// Each widener shape maps to exactly one plate shape code, which Convert then tests for bit
    /// 16. Unlisted shapes throw.
    /// </summary>
    private static PlateShapeCode ConvertShape(WidenerShape shape)
    {
        return shape switch
        {
            WidenerShape.TOnly => PlateShapeCode.C1,
            WidenerShape.RectanglePlusTopT => PlateShapeCode.C2,
            WidenerShape.Rectangle => PlateShapeCode.M1,
            WidenerShape.TrapezoidPlusTopT => PlateShapeCode.T3,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(shape)),
        };
    }

    /// <summary>
    /// The four sides map one to one, and anything else throws.
    /// </summary>
    private static PositionCode ConvertLocation(Location location)
    {
        return location switch
        {
            Location.Top => PositionCode.Top,
            Location.Left => PositionCode.Left,
            Location.Right => PositionCode.Right,
            Location.Bottom => PositionCode.Bottom,
            _ => throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(location)),
        };
    }
}
