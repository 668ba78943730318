/*
 * Turns one rib operation into rib-command data for the calculation engine. Convert copies the
 * shared defaults and writes each rib setting under its numeric flag, resolving the member and
 * related-to references through the member and operation id maps. It then lets WeldDataConverter
 * and PlateConverter write weld and plate data into the same store. The three private helpers
 * translate design-side enums to engine codes and throw for any value they do not list.
 */
using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;

using OpCommandData = ConModeler.ConnectionPlugIn.OpCommandData;
using RibOperation = PrideZa.DataModel.Connection.Operations.RibOperation;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class RibOperationConverter : IOperationConverter
{
    /// <summary>
    /// Built once for the type from a RibLibCmd with an empty context and shared by all instances;
    /// Convert works on Defaults.Copy(), so its writes go to the copy and not to this shared field.
    /// </summary>
    private static readonly CommandDefaults Defaults = new(() => new RibLibCmd(new EmptyContextProvider()));
    private RibOperation ribOperation;
    /// <summary>
    /// Passed with operationIdMap to OperationTargetHelper, which resolves OnMember and RelatedTo
    /// against both maps.
    /// </summary>
    private IDictionary<Guid, int> memberIdMap;
    private IDictionary<Guid, int> operationIdMap;
    private IDataContractMaterialProvider materialProvider;

    public RibOperationConverter(RibOperation ribOperation, IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> operationIdMap, IDataContractMaterialProvider materialProvider)
    {
        this.ribOperation = ribOperation;
        this.memberIdMap = memberIdMap;
        this.operationIdMap = operationIdMap;
        this.materialProvider = materialProvider;
    }

    /// <summary>
    /// operationId becomes the command's Id, while Name and IsActive are taken from the rib
    /// operation unchanged. SidePlateIndex is written as the selection's ActualId directly, without
    /// going through the id maps as OnMember does.
    /// </summary>
    public OpCommandData Convert(int operationId)
    {
        OpCommandData operationData = new OpCommandData()
        {
            Id = operationId,
            Data = Defaults.Copy(),
            CommandId = ConnectionCmdTypes.CreateRibCommandGuid,
            Name = ribOperation.Name,
            IsActive = ribOperation.IsActive
        };
        // Flag 2 - > RibCmdMems.OPERATION_MEM      SelectOpCmdProp
        operationData.Data.WriteObject(2,
            new SelectOpCmdProp
            {
                ActualId = OperationTargetHelper.ResolveMemberId(ribOperation.OnMember, memberIdMap, operationIdMap)
            });

        // Flag 23 - > RibCmdMems.RELATED_TO_MEM     SelectOpCmdWithFilterSwitchProp
        operationData.Data.WriteObject(23,
            OperationTargetHelper.ToSimple(ribOperation.RelatedTo, memberIdMap, operationIdMap));

        // Flag 7 - > RibCmdMems.WIDTH               double
        operationData.Data.WriteDouble(7, ribOperation.Width);

        // Flag 8 - > RibCmdMems.DEPTH               double
        operationData.Data.WriteDouble(8, ribOperation.Depth);

        // Flag 12 - > RibCmdMems.SHAPE               type of PlateShapeCode
        operationData.Data.WriteEnum(12, ConvertShape(ribOperation.Shape));

        // Flag 3 - > RibCmdMems.SIDE_PLATE           SelectOpCmdProp
        operationData.Data.WriteObject(3,
            new SelectOpCmdProp
            {
                ActualId = ribOperation.SidePlateIndex
            });

        // Flag 11 - > RibCmdMems.SURFACE              type of PlateSideCode
        operationData.Data.WriteEnum(11, ConvertPlateSide(ribOperation.Surface));

        // Flag 10 - > RibCmdMems.LOCATION            type of PositionCode
        operationData.Data.WriteEnum(10, ConvertLocation(ribOperation.Location));

        // Flag 9 - > RibCmdMems.X_POS               double
        operationData.Data.WriteDouble(9, ribOperation.XPosition);

        // Flag 15 - > RibCmdMems.REPEAT_COUNT        int
        operationData.Data.WriteInt(15, ribOperation.RepeatCount);

        // Flag 16 - > RibCmdMems.REPEAT_DELTA_X      double
        operationData.Data.WriteDouble(16, ribOperation.DeltaX);

        // Flag 17 - > RibCmdMems.ADD_FIRST_RIB       bool
        operationData.Data.WriteBool(17, ribOperation.AddFirstRib);

        // Flag 18 - > RibCmdMems.RADIAL_POS          double
        operationData.Data.WriteDouble(18, ribOperation.RadialPosition);

        // Flag 19 - > RibCmdMems.REPEAT_ANGLE        double
        operationData.Data.WriteDouble(19, ribOperation.Angle);

        // Flag 20 - > RibCmdMems.DIVISIONS           int
        operationData.Data.WriteInt(20, ribOperation.Division);

        // Flag 21 - > RibCmdMems.ADD_LAST_RIB        bool
        operationData.Data.WriteBool(21, ribOperation.AddLastRib);

        // AllWelds and PlateData are written into the same Data store as the flags above, with the
        // material provider passed along for their materials.
        WeldDataConverter.ConvertToLibData(ribOperation.AllWelds, operationData.Data, materialProvider);

        PlateConverter.ConvertToLibData(ribOperation.PlateData, operationData.Data, materialProvider);

        return operationData;
    }

    /// <summary>
    /// Maps the widener shape to a plate shape code; for example, WidenerShape.Dog gives
    /// PARTIAL_DOG_BONE_RHS and Trapezoid gives PARTIAL_TRAPEZIUM. Any value not listed, such as a
    /// cast integer, reaches the throw and aborts Convert.
    /// </summary>
    private static PlateShapeCode ConvertShape(WidenerShape shape)
    {
        switch (shape)
        {
            case WidenerShape.Dog:
                return PlateShapeCode.PARTIAL_DOG_BONE_RHS;
            case WidenerShape.Trapezoid:
                return PlateShapeCode.PARTIAL_TRAPEZIUM;
            case WidenerShape.Full:
                return PlateShapeCode.FULL;
            case WidenerShape.Tapered:
                return PlateShapeCode.TAPERED;
        }

        throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(shape));
    }

    /// <summary>
    /// Maps the surface one-to-one by name: Front, Back, Left and Right become FRONT, BACK, LEFT
    /// and RIGHT, and other values throw.
    /// </summary>
    private static PlateSideCode ConvertPlateSide(PlateSide plateSide)
    {
        switch (plateSide)
        {
            case PlateSide.Front:
                return PlateSideCode.FRONT;
            case PlateSide.Back:
                return PlateSideCode.BACK;
            case PlateSide.Left:
                return PlateSideCode.LEFT;
            case PlateSide.Right:
                return PlateSideCode.RIGHT;
        }
        throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(plateSide));
    }

    /// <summary>
    /// Maps the rib location for flag 10, with only Top, Bottom, LeftOuter and RightOuter handled;
    /// anything else throws SwitchExpressionException, which ends the whole Convert call.
    /// </summary>
    private static PositionCode ConvertLocation(Location location)
    {
        switch (location)
        {
            case Location.Top:
                return PositionCode.TOP;
            case Location.Bottom:
                return PositionCode.BOTTOM;
            case Location.LeftOuter:
                return PositionCode.LEFT_OUTER;
            case Location.RightOuter:
                return PositionCode.RIGHT_OUTER;
        }
        throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(location));
    }
}
