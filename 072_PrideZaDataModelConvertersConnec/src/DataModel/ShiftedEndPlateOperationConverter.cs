/*
 * Turns a shifted end-plate operation into EndPlateOnFlangesLibCmd command data. Convert copies
 * the shared defaults and writes, in order, the member selection (twice) and the connected-to
 * selection, then the end plate through PlateConverter, the connection type and plate origin, and
 * the four end-plate offsets. After these come the stiffener settings, the beam-plate origin,
 * thickness, offsets and shape, four welds, and one bolt grid with its editor at offset 0. Private
 * helpers map design-side enums to engine codes and throw on values they do not list.
 */
using System;
using System.Collections.Generic;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using PrideZa.DataModel.Connection.Geometry;

using ConModeler.ConnectionPlugIn;
using PrideZa.DataModel.Connection.Operations;
using OpCommandData = ConModeler.ConnectionPlugIn.OpCommandData;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class ShiftedEndPlateOperationConverter : IOperationConverter
{
    /// <summary>
    /// Built once from an EndPlateOnFlangesLibCmd with an empty context and shared by all
    /// instances; Convert writes only into its own Defaults.Copy().
    /// </summary>
    private static readonly CommandDefaults Defaults = new(() => new EndPlateOnFlangesLibCmd(new EmptyContextProvider()));
    /// <summary>
    /// The operation read by Convert. Its StiffenerPlateData and BeamPlateData must be non-null,
    /// because Convert reads their members directly.
    /// </summary>
    private ShiftedEndPlateOperation shiftedEndPlateOperation;
    private IDictionary<Guid, int> memberIdMap;
    private IDictionary<Guid, int> operationIdMap;
    /// <summary>
    /// Used for the end-plate material, for the stiffener material under flag 7 and for every weld.
    /// </summary>
    private IDataContractMaterialProvider materialProvider;
    private IDataContractFastenerProvider fastenerProvider;

    /// <summary>
    /// Only stores references; all reading of the operation happens in Convert.
    /// </summary>
    public ShiftedEndPlateOperationConverter(ShiftedEndPlateOperation operation, IDictionary<Guid, int> memberIdMap,
        IDictionary<Guid, int> operationIdMap, IDataContractMaterialProvider materialProvider, IDataContractFastenerProvider fastenerProvider)
    {
        shiftedEndPlateOperation = operation;
        this.memberIdMap = memberIdMap;
        this.operationIdMap = operationIdMap;
        this.materialProvider = materialProvider;
        this.fastenerProvider = fastenerProvider;
    }

    /// <summary>
    /// Two helpers feed PlateSizeMethodTypes flags: ConvertOriginDimensions maps OriginDimensions
    /// for flag 255, and ConvertBeamPlateOriginDimensions maps BeamPlateOriginDimensions for flag
    /// 17. The stiffener and beam plates are not passed through PlateConverter; the stiffener gets
    /// material, thickness and shape operations as separate flags, and the beam plate gets
    /// thickness and shape operations. Four welds are converted with
    /// WeldDataConverter.ConvertToObject, each under its own flag.
    /// </summary>
    public OpCommandData Convert(int operationId)
    {
        // operationId becomes the command's Id, while Name and IsActive come straight from the
        // operation.
        OpCommandData operationData = new OpCommandData()
        {
            Id = operationId,
            Data = Defaults.Copy(),
            CommandId = ConnectionCmdTypes.EndPlateOnFlangesCommandGuid,
            Name = shiftedEndPlateOperation.Name,
            IsActive = shiftedEndPlateOperation.IsActive
        };

        // Flag 1 -> END_PLATE_SHIFTED_BEAM     SelectOpCmdProp
        // Flag 2 -> END_PLATE_SHIFTED_PLATE_CON     SelectOpCmdProp
        int resolvedTargetId = OperationTargetHelper.ResolveMemberId(shiftedEndPlateOperation.Member, memberIdMap, operationIdMap);
        // Member is resolved once through both id maps, and the same id is written to flags 1 and
        // 2, so the beam selection and the plate-connection selection always point to one target.
        // ConnectedTo is resolved separately for flag 3.
        operationData.Data.WriteObject(1, new SelectOpCmdProp { ActualId = resolvedTargetId });
        operationData.Data.WriteObject(2, new SelectOpCmdProp { ActualId = resolvedTargetId });

        // Flag 3 -> END_PLATE_SHIFTED_CONNECTEDTO     SelectOpCmdProp
        operationData.Data.WriteObject(3,
            new SelectOpCmdProp
            {
                ActualId = OperationTargetHelper.ResolveMemberId(shiftedEndPlateOperation.ConnectedTo, memberIdMap, operationIdMap)
            });

        // Only the end plate itself goes through PlateConverter, into the same store, with the
        // material provider passed for its material.
        PlateConverter.ConvertToLibData(shiftedEndPlateOperation.PlateData, operationData.Data, materialProvider);

        // Flag 256 - > END_PLATE_SHIFTED_CONNECTION_TYPE      ConnectionType
        operationData.Data.WriteEnum(256, ConvertConnectionType(shiftedEndPlateOperation.ConnectionType));

        // Flag 255  -> END_PLATE_SHIFTED_BEAM_PLT_ORG      PlateSizeMethodTypes
        operationData.Data.WriteEnum(255, ConvertOriginDimensions(shiftedEndPlateOperation.OriginDimensions));

        // Flag 251 - > END_PLATE_SHIFTED_TOP               double
        operationData.Data.WriteDouble(251, shiftedEndPlateOperation.Top);
        // Flag 253 - > END_PLATE_SHIFTED_LEFT               double
        operationData.Data.WriteDouble(253, shiftedEndPlateOperation.Left);
        // Flag 252 - > END_PLATE_SHIFTED_BOTTOM             double
        operationData.Data.WriteDouble(252, shiftedEndPlateOperation.Bottom);
        // Flag 254 - > END_PLATE_SHIFTED_RIGHT              double
        operationData.Data.WriteDouble(254, shiftedEndPlateOperation.Right);

        // Flag 4 - > END_PLATE_SHIFTED_AUTO_HT               bool
        operationData.Data.WriteBool(4, shiftedEndPlateOperation.AutomaticHeight);

        // Flag 6 -> EndPlateOnFlangesCmdMems.STIFFENER_TYPE      EndPlateStiffener
        operationData.Data.WriteEnum(6,
            ConvertStiffenerType(shiftedEndPlateOperation.StiffenerType));

        // Flag 7 -> EndPlateOnFlangesCmdMems.STIFFENER_PLATE_PROPS   MatOpCmdProp
        operationData.Data.WriteObject(7,
            materialProvider.GetSteelMaterial(shiftedEndPlateOperation.StiffenerPlateData.Material));

        // Flag 8 -> EndPlateOnFlangesCmdMems.STIFFENER_PLATE_THICK   PlateMprlData
        operationData.Data.WriteObject(8,
            new PlateMprlData
            {
                Thickness = shiftedEndPlateOperation.StiffenerPlateData.Thickness
            });

        // Flag 9 -> EndPlateOnFlangesCmdMems.ADD_CHAMFERED_CORNERS   bool
        operationData.Data.WriteBool(9, shiftedEndPlateOperation.StiffenerChamferedCorners);

        // Flag 10 -> EndPlateOnFlangesCmdMems.CHAMFERED_CORNERS_SIZE double
        operationData.Data.WriteDouble(10, shiftedEndPlateOperation.StiffenerChamferSize);

        // Flag 12 -> EndPlateOnFlangesCmdMems.STIFFENER_PLATE_SHAPE ShapeEdOpCmdProp
        PlateConverter.WriteShapeOperations(operationData.Data, 12,
            shiftedEndPlateOperation.StiffenerPlateData.ShapeOperations, SyneLin.Connections.Data.PlateEditor.PartType.STIFFENER);

        // Flag 17 -> EndPlateOnFlangesCmdMems.BEAM_PLT_DIMENSIONS      PlateSizeMethodTypes
        operationData.Data.WriteEnum(17,
            ConvertBeamPlateOriginDimensions(shiftedEndPlateOperation.BeamPlateOriginDimensions));

        // Flag 24 -> END_PLATE_SHIFTED_BEAM_PLATE_PROPS        PlateMprlData
        operationData.Data.WriteObject(24,
            new PlateMprlData
            {
                Thickness = shiftedEndPlateOperation.BeamPlateData.Thickness
            });

        // Flag 19 - > END_PLATE_SHIFTED_BEAM_TOP                        double
        operationData.Data.WriteDouble(19, shiftedEndPlateOperation.BeamPlateTop);
        // Flag 21 - > END_PLATE_SHIFTED_BEAM_LEFT                        double
        operationData.Data.WriteDouble(21, shiftedEndPlateOperation.BeamPlateLeft);
        // Flag 20 - > END_PLATE_SHIFTED_BEAM_BOTTOM                      double
        operationData.Data.WriteDouble(20, shiftedEndPlateOperation.BeamPlateBottom);
        // Flag 22 - > END_PLATE_SHIFTED_BEAM_RIGHT                       double
        operationData.Data.WriteDouble(22, shiftedEndPlateOperation.BeamPlateRight);

        // Flag 23 -> END_PLATE_SHIFTED_BEAM_PLT_SHAPE          ShapeEdOpCmdProp
        PlateConverter.WriteShapeOperations(operationData.Data, 23, shiftedEndPlateOperation.BeamPlateData.ShapeOperations, SyneLin.Connections.Data.PlateEditor.PartType.BEAM);

        // Flag 105 -> EndPlateOnFlangesCmdMems.WEBS_WELD          WeldDataCmdProp
        operationData.Data.WriteObject(105, WeldDataConverter.ConvertToObject(shiftedEndPlateOperation.WebsWeld, materialProvider));

        // Flag 14 -> EndPlateOnFlangesCmdMems.FLANGES_WELD        WeldDataCmdProp
        operationData.Data.WriteObject(14, WeldDataConverter.ConvertToObject(shiftedEndPlateOperation.FlangesWeld, materialProvider));
        // Flag 106 -> EndPlateOnFlangesCmdMems.PLATE_WELD         WeldDataCmdProp
        operationData.Data.WriteObject(106,
            WeldDataConverter.ConvertToObject(shiftedEndPlateOperation.PlateWeld, materialProvider));

        // Flag 15 -> EndPlateOnFlangesCmdMems.STIFFENER_WELD      WeldDataCmdProp
        operationData.Data.WriteObject(15,
            WeldDataConverter.ConvertToObject(shiftedEndPlateOperation.StiffenerWeld, materialProvider));

        // Bolt editor at offset 0          FastenerData
        BoltGridConverter.ConvertToLibData(shiftedEndPlateOperation.BoltGrid, operationData.Data, fastenerProvider, shiftedEndPlateOperation.OriginDimensions, 0);
        // There is a single bolt editor here, at offset 0, and the bolt grid above receives
        // OriginDimensions unchanged rather than remapped. Editor data is written after the grid
        // data for the same offset.
        FastenerEditorConverter.ConvertBoltEditorToLibData(shiftedEndPlateOperation.BoltGrid,
            operationData.Data, 0);

        // The returned data holds every flag written above on top of the copied defaults.
        return operationData;
    }

    /// <summary>
    /// FilletWeld maps to FILLET_WELD and Bolted to BOLTED; any other value throws and aborts
    /// Convert.
    /// </summary>
    private static SyneLin.Connections.Data.ConnectionType ConvertConnectionType(PrideZa.DataModel.Connection.Operations.ConnectionType connectionType)
    {
        switch (connectionType)
        {
            case PrideZa.DataModel.Connection.Operations.ConnectionType.FilletWeld:
                return SyneLin.Connections.Data.ConnectionType.FILLET_WELD;
            case PrideZa.DataModel.Connection.Operations.ConnectionType.Bolted:
                return SyneLin.Connections.Data.ConnectionType.BOLTED;
        }
        throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectionType));
    }

    /// <summary>
    /// Maps the end-plate origin for flag 255: BeamCentreLine gives PLATE_BEAM_CENTRE, BeamEdge
    /// gives PLATE_BEAM, Clearence gives PLATE_CLEARENCE and Plate gives PLATE_PLATE. There is no
    /// PLATE_OTHER case here, and other values throw.
    /// </summary>
    private static PlateSizeMethodTypes ConvertOriginDimensions(PrideZa.DataModel.Connection.Operations.OriginDimensions originDimensions)
    {
        switch (originDimensions)
        {
            case PrideZa.DataModel.Connection.Operations.OriginDimensions.BeamCentreLine:
                return PlateSizeMethodTypes.PLATE_BEAM_CENTRE;
            case PrideZa.DataModel.Connection.Operations.OriginDimensions.BeamEdge:
                return PlateSizeMethodTypes.PLATE_BEAM;
            case PrideZa.DataModel.Connection.Operations.OriginDimensions.Clearence:
                return PlateSizeMethodTypes.PLATE_CLEARENCE;
            case PrideZa.DataModel.Connection.Operations.OriginDimensions.Plate:
                return PlateSizeMethodTypes.PLATE_PLATE;
        }
        throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(originDimensions));
    }

    /// <summary>
    /// Maps the stiffener choice: DoubleStiffener gives DOUBLE, NoStiffeners gives NO and
    /// SingleStiffener gives YES, so a single stiffener is written as the plain yes code. Unlisted
    /// values throw.
    /// </summary>
    private static EndPlateStiffener ConvertStiffenerType(EndPlateStiffenerType stiffenerType)
    {
        switch (stiffenerType)
        {
            case EndPlateStiffenerType.DoubleStiffener:
                return SyneLin.Connections.Data.EndPlateStiffener.DOUBLE;
            case EndPlateStiffenerType.NoStiffeners:
                return SyneLin.Connections.Data.EndPlateStiffener.NO;
            case EndPlateStiffenerType.SingleStiffener:
                return SyneLin.Connections.Data.EndPlateStiffener.YES;
        }
        throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(stiffenerType));
    }

    /// <summary>
    /// Maps the beam-plate origin for flag 17 with five cases. BeamCentreLien, BeamEdge and
    /// Clearance give the same codes as the first three end-plate origins, and EndPlateEdge gives
    /// PLATE_PLATE. WebPlateEdge is the only source of PLATE_OTHER, and unlisted values throw, as
    /// in the other helpers.
    /// </summary>
    private static PlateSizeMethodTypes ConvertBeamPlateOriginDimensions(BeamPlateOriginDimensions beamPlateOriginDimensions)
    {
        switch (beamPlateOriginDimensions)
        {
            case BeamPlateOriginDimensions.BeamCentreLien:
                return PlateSizeMethodTypes.PLATE_BEAM_CENTRE;
            case BeamPlateOriginDimensions.BeamEdge:
                return PlateSizeMethodTypes.PLATE_BEAM;
            case BeamPlateOriginDimensions.Clearance:
                return PlateSizeMethodTypes.PLATE_CLEARENCE;
            case BeamPlateOriginDimensions.EndPlateEdge:
                return PlateSizeMethodTypes.PLATE_PLATE;
            case BeamPlateOriginDimensions.WebPlateEdge:
                return PlateSizeMethodTypes.PLATE_OTHER;
        }
        throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(beamPlateOriginDimensions));
    }
}
