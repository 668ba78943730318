/*
 * Builds the engine command for a timber connecting plate by writing one operation's settings into
 * the numbered slots of a command-data object. Convert starts from a copy of the command's
 * defaults and then writes, in turn: the main member target, the connected-to target, and the
 * gusset, tongue, cap and inserted plate settings. It then writes the weld settings and two bolt
 * groups. The small static Convert* helpers translate model enums into engine enums.
 * PlateConverter, WeldDataConverter, BoltGridConverter and FastenerEditorConverter write into the
 * same object. The two bolt groups are kept apart only by the slot offsets declared on this class.
 */
using ConModeler.ConnectionPlugIn;
using CI.Common;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.OpenModel;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using PrideZa.DataModel.Converters.CrossSections;
using System;
using System.Collections.Generic;
using Connections = SyneLin.Connections;
using Operations = PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class TimberConnectingPlateOperationConverter : IOperationConverter
{
    private readonly TimberConnectingPlateOperation operation;
    /// <summary>
    /// These maps turn model GUIDs into the integer ids the engine uses. memberIdMap and
    /// operationIdMap are passed to OperationTargetHelper, and memberIdMap is also indexed directly
    /// for added-member targets.
    /// </summary>
    private readonly IDictionary<Guid, int> memberIdMap;
    private readonly IDictionary<Guid, int> _workPlaneIdMap;
    private readonly IDictionary<Guid, int> operationIdMap;
    private readonly IDataContractMaterialProvider materialProvider;
    private readonly IDataContractFastenerProvider fastenerProvider;

    /// <summary>
    /// One shared instance per converter type, built from a timber connecting plate command with an
    /// empty context provider. Convert only ever reads it through Copy().
    /// </summary>
    private static readonly CommandDefaults Defaults = new(() => new TimberConnectingPlateLibCmd(new EmptyContextProvider()));

    // libData ID = primary ID + offset. The offset must not collide with
    // shape-operation ids (0-49), weld std types (103), bolt-editor libData ids,
    // or between tongue (Tongue group) and inserted (Inserted group) bolt editors.
    private const int TongueBoltOffset = 1100;
    /// <summary>
    /// For example, bolt-editor slot 432 becomes 1532 for the tongue bolts and 1632 for the
    /// inserted bolts. The hard-coded enum writes at the end of Convert follow this arithmetic.
    /// </summary>
    private const int InsertedBoltOffset = 1200;

    public TimberConnectingPlateOperationConverter(
        TimberConnectingPlateOperation operation,
        IDictionary<Guid, int> memberIdMap,
        IDictionary<Guid, int> _workPlaneIdMap,
        IDictionary<Guid, int> operationIdMap,
        IDataContractMaterialProvider materialProvider,
        IDataContractFastenerProvider fastenerProvider)
    {
        this.operation = operation;
        this.memberIdMap = memberIdMap;
        this._workPlaneIdMap = _workPlaneIdMap;
        this.operationIdMap = operationIdMap;
        this.materialProvider = materialProvider;
        this.fastenerProvider = fastenerProvider;
    }

    /// <summary>
    /// Returns a new OpCommandData with the given id each time it is called. Every slot it does not
    /// write keeps the value Defaults.Copy() supplied. It throws ArgumentOutOfRangeException when
    /// ConnectedTo, TonguePlateType, InsertedPlateType or ConnectionType holds a value the helpers
    /// do not map.
    /// </summary>
    public OpCommandData Convert(int operationId)
    {
        _ = _workPlaneIdMap;

        var opData = new OpCommandData()
        {
            Id = operationId,
            Data = Defaults.Copy(),
            CommandId = ConnectionCmdTypes.TimberConnectingPlateCommandGuid,
            Name = operation.Name,
            IsActive = operation.IsActive
        };

        var libData = opData.Data;

        // Select op.
        libData.WriteObject(1, new SelectOpCmdProp()
        {
            ActualId = OperationTargetHelper.ResolveMemberId(operation.Member, memberIdMap, operationIdMap)
        });
        // A remaining part taken from the member target wins. The operation's own RemainingPart is
        // used only when GetRemainingPart returns null.
        var remainingPart = OperationTargetHelper.GetRemainingPart(operation.Member) ?? operation.RemainingPart;
        libData.WriteEnum(44, ConvertRemainingPart(remainingPart), TypeValue.eIntMember);
        // This conversion runs before the switch below. An undefined ConnectedTo value therefore
        // throws before any target slot is written.
        libData.WriteEnum(50, ConvertConnectedToType(operation.ConnectedTo), TypeValue.eIntMember);

        // Each connection kind fills its own target slots. Flange and Web write slots 45 and 46,
        // Plate writes slot 3, and AddedMember writes slots 4 and 5. None writes no target at all.
        switch (operation.ConnectedTo)
        {
            case Operations.TimberConnectedToType.Flange:
            case Operations.TimberConnectedToType.Web:
                libData.WriteObject(45, OperationTargetHelper.ToSimple(operation.BottomTarget, memberIdMap, operationIdMap));
                libData.WriteObject(46, OperationTargetHelper.ToSimple(operation.SideTarget, memberIdMap, operationIdMap));
                break;
            case Operations.TimberConnectedToType.Plate:
                // Slot 3 is written only when a plate target is set. Otherwise it keeps its
                // default.
                if (operation.PlateTarget is { } plateTarget)
                {
                    libData.WriteObject(3, new SelectOpCmdProp
                    {
                        ActualId = OperationTargetHelper.RecomposePlateId(plateTarget, operationIdMap),
                    });
                }
                break;
            case Operations.TimberConnectedToType.AddedMember:
                if (operation.FlangeTarget is { } memberPlate)
                {
                    // The dictionary indexer throws KeyNotFoundException if the added member's
                    // GUID is not in memberIdMap. Slot 5 then carries the plate index rather than
                    // an id.
                    libData.WriteObject(4, new SelectOpCmdProp()
                    {
                        ActualId = memberIdMap[memberPlate.Member.Id]
                    });
                    libData.WriteObject(5, new SelectOpCmdProp()
                    {
                        ActualId = memberPlate.PlateIndex
                    });
                }
                break;
        }

        // Gusset Plate Data
        libData.WriteObject(63, materialProvider.GetSteelMaterial(operation.GussetPlateData.Material));
        libData.WriteObject(14, new PlateMprlData
        {
            Thickness = operation.GussetPlateData.Thickness,
        });
        // Shape operations for each plate go to their own base slot: 41 for the gusset, 152 for
        // the tongue, 42 for the cap and 61 for the inserted plate.
        PlateConverter.WriteShapeOperations(libData, 41, operation.GussetPlateData.ShapeOperations, PartType.TimberGussetPlate);
        libData.WriteDouble(15, operation.GussetWidth);
        libData.WriteDouble(16, operation.GussetHeight);
        libData.WriteDouble(17, operation.GussetPositionX);
        libData.WriteDouble(18, operation.GussetAngle);
        libData.WriteEnum(19, ConvertPlateShape(operation.GussetShape), TypeValue.eIntMember);
        libData.WriteDouble(20, operation.GussetShapeParam1);
        libData.WriteDouble(21, operation.GussetShapeParam2);

        // Tongue Plate Data
        libData.WriteEnum(56, ConvertTonguePlateType(operation.TonguePlateType), TypeValue.eIntMember);
        libData.WriteObject(64, new PlateMprlData
        {
            Thickness = operation.TonguePlateData.Thickness,
        });
        PlateConverter.WriteShapeOperations(libData, 152, operation.TonguePlateData.ShapeOperations, 0);
        libData.WriteDouble(25, operation.XPosition);
        libData.WriteEnum(29, ConvertAlignment(operation.Alignment), TypeValue.eIntMember);
        libData.WriteDouble(26, operation.TongueLength);
        libData.WriteDouble(27, operation.TongueWidth);
        libData.WriteDouble(28, operation.TongueEccentricity);
        libData.WriteDouble(31, operation.Overlap);

        // Cap Plate Data
        libData.WriteObject(32, new PlateMprlData
        {
            Thickness = operation.CapPlateData.Thickness,
        });
        PlateConverter.WriteShapeOperations(libData, 42, operation.CapPlateData.ShapeOperations, 0);
        // A null offsets string is written as "0", so the slot never holds null.
        libData.WriteString(33, operation.CapPlateOffsets ?? "0");
        libData.WriteEnum(34, ConvertCapPlateShape(operation.CapPlateShape), TypeValue.eIntMember);

        // Inserted Plate Data
        libData.WriteEnum(58, ConvertInsertedPlateType(operation.InsertedPlateType), TypeValue.eIntMember);
        libData.WriteObject(57, new PlateMprlData
        {
            Thickness = operation.InsertedPlateData.Thickness,
        });
        PlateConverter.WriteShapeOperations(libData, 61, operation.InsertedPlateData.ShapeOperations, 0);
        libData.WriteDouble(60, operation.InsertedPlateSurfaceOffset);
        libData.WriteDouble(59, operation.InsertedPlateBoltEndOffset);

        // Connection Weld Settings
        libData.WriteEnum(35, ConvertConnectionType(operation.ConnectionType), TypeValue.eIntMember);
        libData.WriteDouble(36, operation.InsideWeldLength);
        libData.WriteObject(38, WeldDataConverter.ConvertToObject(operation.GussetPlateWeld, materialProvider));
        libData.WriteObject(40, WeldDataConverter.ConvertToObject(operation.TonguePlateWeld, materialProvider));
        libData.WriteObject(62, WeldDataConverter.ConvertToObject(operation.InsertedPlateWeld, materialProvider));

        // Weld data for the cap plate
        WeldDataConverter.ConvertToLibData(operation.CapPlateWeld, libData, materialProvider);

        // Bolt data (Tongue)
        BoltGridConverter.ConvertToLibData(operation.TonguePlateBoltGrid, libData, fastenerProvider, OriginDimensions.BoltSize, TongueBoltOffset);
        // The bolt editor uses the same offset as its bolt grid, so both land in the tongue block.
        FastenerEditorConverter.ConvertBoltEditorToLibData(operation.TonguePlateBoltGrid, libData, TongueBoltOffset);
        // 1532, 1506 and 1511 are the bolt-editor slots 432, 406 and 411 shifted by
        // TongueBoltOffset (1100). The tongue bolts are marked non-unique, with quarter symmetry
        // on both axes.
        libData.WriteEnum(1532, UniqueType.NoUnique, TypeValue.eIntMember);
        libData.WriteEnum(1506, Symmetry.Quater, TypeValue.eIntMember);
        libData.WriteEnum(1511, Symmetry.Quater, TypeValue.eIntMember);

        // Bolt data (Inserted)
        BoltGridConverter.ConvertToLibData(operation.InsertedPlateBoltGrid, libData, fastenerProvider, OriginDimensions.BoltSize, InsertedBoltOffset);
        FastenerEditorConverter.ConvertBoltEditorToLibData(operation.InsertedPlateBoltGrid, libData, InsertedBoltOffset);
        // 1632, 1606 and 1611 are the same relative slots shifted by InsertedBoltOffset (1200).
        libData.WriteEnum(1632, UniqueType.NoUnique, TypeValue.eIntMember);
        libData.WriteEnum(1606, Symmetry.Quater, TypeValue.eIntMember);
        libData.WriteEnum(1611, Symmetry.Quater, TypeValue.eIntMember);

        return opData;
    }

    /// <summary>
    /// Maps each defined value one-to-one. Any other value throws instead of falling back.
    /// </summary>
    private static SyneLin.Connections.Data.TimberConnectedToType ConvertConnectedToType(Operations.TimberConnectedToType type)
    {
        return type switch
        {
            Operations.TimberConnectedToType.Flange => SyneLin.Connections.Data.TimberConnectedToType.Flange,
            Operations.TimberConnectedToType.Plate => SyneLin.Connections.Data.TimberConnectedToType.Plate,
            Operations.TimberConnectedToType.AddedMember => SyneLin.Connections.Data.TimberConnectedToType.AddedMember,
            Operations.TimberConnectedToType.Web => SyneLin.Connections.Data.TimberConnectedToType.Web,
            Operations.TimberConnectedToType.None => SyneLin.Connections.Data.TimberConnectedToType.None,
            _ => throw new ArgumentOutOfRangeException(nameof(type)),
        };
    }

    private static SyneLin.Connections.Data.TimberTonguePlateType ConvertTonguePlateType(Operations.TimberTonguePlateType type)
    {
        return type switch
        {
            Operations.TimberTonguePlateType.Tongue => SyneLin.Connections.Data.TimberTonguePlateType.Tongue,
            Operations.TimberTonguePlateType.Tabs => SyneLin.Connections.Data.TimberTonguePlateType.Tabs,
            _ => throw new ArgumentOutOfRangeException(nameof(type)),
        };
    }

    private static SyneLin.Connections.Data.TimberInsertedPlateType ConvertInsertedPlateType(Operations.TimberInsertedPlateType type)
    {
        return type switch
        {
            Operations.TimberInsertedPlateType.Single => SyneLin.Connections.Data.TimberInsertedPlateType.Single,
            Operations.TimberInsertedPlateType.Double => SyneLin.Connections.Data.TimberInsertedPlateType.Double,
            _ => throw new ArgumentOutOfRangeException(nameof(type)),
        };
    }

    private static SyneLin.Connections.Data.ConnectionType ConvertConnectionType(Operations.ConnectionType type)
    {
        return type switch
        {
            Operations.ConnectionType.FilletWelds => SyneLin.Connections.Data.ConnectionType.FilletWelds,
            Operations.ConnectionType.InsideWeld => SyneLin.Connections.Data.ConnectionType.InsideWeld,
            _ => throw new ArgumentOutOfRangeException(nameof(type)),
        };
    }

    /// <summary>
    /// Bottom maps to Left, Side to Middle and Left to Right. Any other location falls back to
    /// Left.
    /// </summary>
    private static PositionCode ConvertAlignment(Location location)
    {
        return location switch
        {
            Location.Bottom => PositionCode.Left,
            Location.Side => PositionCode.Middle,
            Location.Left => PositionCode.Right,
            _ => PositionCode.Left,
        };
    }

    /// <summary>
    /// An unmapped gusset shape falls back to Rectangular rather than throwing.
    /// </summary>
    private static PlateShapeCode ConvertPlateShape(GussetPlateShape shape)
    {
        return shape switch
        {
            GussetPlateShape.Rectangular => PlateShapeCode.Rectangular,
            GussetPlateShape.Polygon => PlateShapeCode.Polygon,
            GussetPlateShape.TwoStraightEdges => PlateShapeCode.TwoStraightEdges,
            _ => PlateShapeCode.Rectangular,
        };
    }

    /// <summary>
    /// Polygon is written as TwoStraightEdges. Every other shape becomes Rectangular.
    /// </summary>
    private static PlateShapeCode ConvertCapPlateShape(PlateShape shape)
    {
        return shape switch
        {
            PlateShape.Rectangular => PlateShapeCode.Rectangular,
            PlateShape.Polygon => PlateShapeCode.TwoStraightEdges,
            _ => PlateShapeCode.Rectangular,
        };
    }

    /// <summary>
    /// Only Flange selects the flange. Web and every other value select Web.
    /// </summary>
    private static AddedMemberPartCode ConvertRemainingPart(ConnectedBy connectedBy)
    {
        return connectedBy switch
        {
            ConnectedBy.Flange => SyneLin.Connections.Data.AddedMemberPartCode.Flange,
            ConnectedBy.Web => SyneLin.Connections.Data.AddedMemberPartCode.Web,
            _ => SyneLin.Connections.Data.AddedMemberPartCode.Web,
        };
    }

}
