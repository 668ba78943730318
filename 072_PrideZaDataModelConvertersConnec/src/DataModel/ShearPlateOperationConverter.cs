/*
 * Turns a shear-plate operation into FinPlateLibCmd2 command data. Convert copies the shared
 * defaults and writes the member, related-member and plate-index selections, the remaining-part
 * code, plate data, geometry values and two welds. It then writes the same bolt grid and bolt
 * editor at offsets 0 and 1000, and a unique-type code to two flags. OriginDimensions drives three
 * outputs: the position reference, the origin handed to BoltGridConverter and the unique type.
 */
using System;
using System.Collections.Generic;
using PrideZa.DataModel.Connection.Operations;

using OpCommandData = ConModeler.ConnectionPlugIn.OpCommandData;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.OpenModel.Parameters;
using PrideZa.DataModel.Connection.Geometry;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class ShearPlateOperationConverter : IOperationConverter
{
    /// <summary>
    /// Shared by all instances and built from a FinPlateLibCmd2 with an empty context; each Convert
    /// writes into its own Defaults.Copy().
    /// </summary>
    private static readonly CommandDefaults Defaults = new(() => new FinPlateLibCmd2(new EmptyContextProvider()));
    private ShearPlateOperation shearPlateOperation;
    /// <summary>
    /// Used with operationIdMap to resolve Member and RelatedMember through OperationTargetHelper;
    /// MemberPlateIndex is written without either map.
    /// </summary>
    private IDictionary<Guid, int> memberIdMap;
    private IDictionary<Guid, int> operationIdMap;
    private IDataContractMaterialProvider materialProvider;
    private IDataContractFastenerProvider fastenerProvider;

    public ShearPlateOperationConverter(ShearPlateOperation shearPlateOperation,
        IDictionary<Guid, int> memberIdMap, IDictionary<Guid, int> operationIdMap, IDataContractMaterialProvider materialProvider, IDataContractFastenerProvider fastenerProvider)
    {
        this.shearPlateOperation = shearPlateOperation;
        this.memberIdMap = memberIdMap;
        this.operationIdMap = operationIdMap;
        this.materialProvider = materialProvider;
        this.fastenerProvider = fastenerProvider;
    }

    /// <summary>
    /// Returns a new OpCommandData whose Id is operationId. For flag 16, GetRemainingPart is asked
    /// about the member, and when it returns no value End is assumed, which ConvertRemainingPart
    /// turns into BEGINNING.
    /// </summary>
    public OpCommandData Convert(int operationId)
    {
        OpCommandData operationData = new OpCommandData()
        {
            Id = operationId, Data = Defaults.Copy(), CommandId = ConnectionCmdTypes.FinPlateCommand2Guid, Name = shearPlateOperation.Name,
            IsActive = shearPlateOperation.IsActive
        };

        // Flag 1 -> FIN_PLATE_MEMBER      SelectOpCmdProp
        operationData.Data.WriteObject(1,
            new SelectOpCmdProp
            {
                ActualId = OperationTargetHelper.ResolveMemberId(shearPlateOperation.Member, memberIdMap, operationIdMap)
            });

        // Flag 3 -> FIN_PLATE_RELATED_MEMBER      SelectOpCmdProp
        operationData.Data.WriteObject(3,
            new SelectOpCmdProp
            {
                ActualId = OperationTargetHelper.ResolveMemberId(shearPlateOperation.RelatedMember, memberIdMap, operationIdMap)
            });

        // Flag 15 -> FIN_PLATE_INDEX_ID      SelectOpCmdProp
        operationData.Data.WriteObject(15,
            new SelectOpCmdProp
            {
                ActualId = shearPlateOperation.MemberPlateIndex
            });

        // Flag 16
        operationData.Data.WriteEnum(16, ConvertRemainingPart(OperationTargetHelper.GetRemainingPart(shearPlateOperation.Member).GetValueOrDefault(ConnectedBy.End)));

        // Plate data goes into the same store between the selections and the plate settings, and
        // the material provider is passed along for its material.
        PlateConverter.ConvertToLibData(shearPlateOperation.PlateData, operationData.Data, materialProvider);

        // Flag 5 -> FIN_PLATE_CONNECTION_TYPE        type of ConnectionType
        operationData.Data.WriteEnum(5, ConvertConnectionType(shearPlateOperation.ConnectionType));

        // Flag 10 -> FIN_PLATE_POSITION              type of PositionCode
        operationData.Data.WriteEnum(10, ConvertPosition(shearPlateOperation.Position));

        // Flag 6 -> FIN_PLATE_GAP                    double
        operationData.Data.WriteDouble(6, shearPlateOperation.Gap);

        // Flag 7 -> FIN_PLATE_OVERLAP                double
        operationData.Data.WriteDouble(7, shearPlateOperation.Overlap);

        // Flag 8 -> FIN_PLATE_OFFSET_TOP             double
        operationData.Data.WriteDouble(8, shearPlateOperation.OffsetTop);

        // Flag 9 -> FIN_PLATE_OFFSET_BOTTOM          double
        operationData.Data.WriteDouble(9, shearPlateOperation.OffsetBottom);

        // Flag 11 -> FIN_PLATE_NOTCH                 bool
        operationData.Data.WriteBool(11, shearPlateOperation.Notch);

        // Flag 12 -> FIN_PLATE_NOTCH_OFFSET          double
        operationData.Data.WriteDouble(12, shearPlateOperation.NotchOffset);

        // Flag 17 -> FIN_PLATE_POSITION_RELATED_TO   type of PositionRelatedTo
        operationData.Data.WriteEnum(17, ConvertPositionRelatedTo(shearPlateOperation.OriginDimensions));

        // Flag 18 -> FIN_PLATE_HEIGHT                double
        operationData.Data.WriteDouble(18, shearPlateOperation.Height);

        // Flag 105 -> FIN_PLATE_WELD_VERTICAL        WeldDataCmdProp
        operationData.Data.WriteObject(105,
            WeldDataConverter.ConvertToObject(shearPlateOperation.PlateWeld, materialProvider));

        // Flag 106 -> FIN_PLATE_WELD_HORIZONTAL      WeldDataCmdProp
        operationData.Data.WriteObject(106,
            WeldDataConverter.ConvertToObject(shearPlateOperation.MemberWeld, materialProvider));

        // Bolt editors at offsets 0 and 1000     FastenerData
        OriginDimensions forBoltGridData = shearPlateOperation.OriginDimensions == OriginDimensions.Plate ? OriginDimensions.BeamAxis : OriginDimensions.Beam;
        // OriginDimensions.Plate becomes BeamAxis for the bolt grid and every other origin becomes
        // Beam. The same BoltGrid is written at offset 0 and at 1000, so both bolt editors receive
        // identical layout and fastener data.
        BoltGridConverter.ConvertToLibData(shearPlateOperation.BoltGrid, operationData.Data, fastenerProvider, forBoltGridData, 0);
        BoltGridConverter.ConvertToLibData(shearPlateOperation.BoltGrid, operationData.Data, fastenerProvider, forBoltGridData, 1000);

        // Editor settings for each offset are written after the grid data for that offset, again
        // from the same BoltGrid.
        FastenerEditorConverter.ConvertBoltEditorToLibData(shearPlateOperation.BoltGrid, operationData.Data, 0);
        FastenerEditorConverter.ConvertBoltEditorToLibData(shearPlateOperation.BoltGrid, operationData.Data, 1000);

        // Flags 432  1432 -> FinPlateCmdMems.PLATE_UT_TYPE | FinPlateCmdMems.MEMBER_UT_TYPE   UniqueType
        UniqueType uniqueTypeValue = shearPlateOperation.OriginDimensions == OriginDimensions.Plate ? UniqueType.PLATE_WELD : UniqueType.NONE;
        // 1432 is 432 shifted by the same 1000 offset as the second bolt editor. Both flags get
        // PLATE_WELD when dimensions are taken from the plate and NONE otherwise.
        operationData.Data.WriteEnum(432, uniqueTypeValue);
        operationData.Data.WriteEnum(1432, uniqueTypeValue);

        return operationData;
    }

    /// <summary>
    /// Only FilletWeld and Bolted are mapped, to FILLET_WELD and BOLTED; any other value throws.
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
    /// Uses the same four-way mapping as the rib location, here for flag 10: Top, Bottom, LeftOuter
    /// and RightOuter are handled and other values throw.
    /// </summary>
    private static PositionCode ConvertPosition(Location location)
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

    /// <summary>
    /// A two-way split that never throws: Plate gives PLATE, and every other origin, including any
    /// unlisted value, gives MEMBER.
    /// </summary>
    private static PositionRelatedTo ConvertPositionRelatedTo(OriginDimensions originDimensions)
    {
        return originDimensions == OriginDimensions.Plate ? PositionRelatedTo.PLATE : PositionRelatedTo.MEMBER;
    }

    /// <summary>
    /// Reverses the end: Start gives END and End gives BEGINNING, and other values throw. With the
    /// End fallback in Convert, a member for which no remaining part is reported yields BEGINNING.
    /// </summary>
    private static AddedMemberPartCode ConvertRemainingPart(ConnectedBy connectedBy)
    {
        switch (connectedBy)
        {
            case ConnectedBy.Start:
                return AddedMemberPartCode.END;
            case ConnectedBy.End:
                return AddedMemberPartCode.BEGINNING;
        }

        throw new System.Runtime.CompilerServices.SwitchExpressionException(nameof(connectedBy));
    }
}
